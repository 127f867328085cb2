/*
 * Static helpers that turn raw cell text into decimals, integers, dates, percentages and strings,
 * and turn dates back into text. Most methods first screen the text with substring checks (empty,
 * "--", and for decimals and percentages also "*", "null" and "false") and return a fixed default
 * instead of parsing. Parsing is wrapped in a try/catch that returns another default, usually
 * after logging through Log.Error, so callers get a value rather than an exception. The
 * date-to-text methods share one pattern: parse, drop the time of day with a yyyy-MM-dd round
 * trip, then build the string from zero-padded year, month and day parts. No state is shared, so
 * calls can be made in any order.
 */
using System;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 数据处理
    /// </summary>
    public class OD_DataConvert
    {
        #region 金额

        /// <summary>
        /// Returns 0 for empty text or text containing "--", "*", "null" or "false" anywhere, so
        /// "2*3" also yields 0. The checks are case-sensitive, so "NULL" reaches parsing, fails
        /// there, and the catch returns 0 too. A single minus sign is not screened, so "-5" gives
        /// -5.
        /// </summary>
        public static Decimal GetDecimalFromCellText(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("*") || strText.Contains("null") || strText.Contains("false"))
                {
                    return 0.00M;
                }
                else
                {
                    // The text is parsed as a double under the current culture and then converted
                    // to decimal, which keeps about 15 significant digits: "12.345" gives 12.345M.
                    return Convert.ToDecimal(Convert.ToDouble(strText));
                }
            }
            catch (Exception ex)
            {
                // Any parse failure, such as "abc", is logged and mapped to the same 0 as blank
                // input, so callers cannot tell bad text from empty text.
                Log.Error("Error", ex);
                return 0;
            }
        }

        /// <summary>
        /// Same screening and double-to-decimal conversion as GetDecimalFromCellText, then rounds
        /// to xsws decimal places with halves going away from zero: "2.345" with xsws 2 gives 2.35,
        /// and "-2.345" gives -2.35.
        /// </summary>
        public static Decimal GetDecimalFromCellTextWithXSWS(string strText, int xsws)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("*") || strText.Contains("null") || strText.Contains("false"))
                {
                    return 0.0000000000M;
                }
                else
                {
                    // Math.Round throws for an xsws outside 0 to 28, and the catch turns that into
                    // 0.
                    return Math.Round(Convert.ToDecimal(Convert.ToDouble(strText)), xsws, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return 0.0000000000M;
            }
        }
        #endregion

        #region 整数

        /// <summary>
        /// Only empty text and "--" are screened here; text such as "*" or "null" goes on to
        /// Convert.ToDecimal, fails and returns 0.
        /// </summary>
        public static int GetInt32FromCellText(string strText)
        {
            try
            {
                Decimal decText = 0.00M;
                // Trim runs before the empty check, so a null argument throws here and the catch
                // returns 0; "  7 " becomes 7.
                strText = strText.Trim();
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    decText = 0;
                }
                else
                {
                    decText = Convert.ToDecimal(strText);
                }
                // The cast truncates toward zero: "3.9" gives 3 and "-3.9" gives -3. A value
                // outside the int range makes the cast throw, and the catch returns 0.
                return (int)decText;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return 0;
            }
        }

        /// <summary>
        /// Both inType branches parse the same way; inType only changes the failure value, so with
        /// "danxuanxiang" unreadable text gives -1, distinct from a parsed 0.
        /// </summary>
        public static int GetInt32FromCellText(string strTextorValue, string inType)
        {
            try
            {
                Decimal decText;
                if (inType == "danxuanxiang")
                {
                    decText = 0.00M;
                    strTextorValue = strTextorValue.Trim();
                    if (string.IsNullOrEmpty(strTextorValue) || strTextorValue.Contains("--") || strTextorValue.Contains("--"))
                    {
                        decText = 0;
                    }
                    else
                    {
                        decText = Convert.ToDecimal(strTextorValue);
                    }
                    // Convert.ToInt32 rounds halves to even, unlike the truncating one-argument
                    // overload: "2.5" gives 2, "3.5" gives 4 and "2.6" gives 3.
                    return Convert.ToInt32(decText);
                }
                else
                {
                    decText = 0.00M;
                    strTextorValue = strTextorValue.Trim();
                    if (string.IsNullOrEmpty(strTextorValue) || strTextorValue.Contains("--") || strTextorValue.Contains("--"))
                    {
                        decText = 0;
                    }
                    else
                    {
                        decText = Convert.ToDecimal(strTextorValue);
                    }
                    return Convert.ToInt32(decText);
                }
            }
            catch (Exception ex)
            {
                // Failures here are not logged; "danxuanxiang" yields -1 and every other inType
                // yields 0, including for a null or out-of-range input.
                if (inType == "danxuanxiang")
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion

        #region 日期

        /// <summary>
        /// 返回日期
        /// </summary>
        public static DateTime? GetDatetimeFromCellText(string strText)
        {
            // Every path assigns a value, so the method never returns null despite its nullable
            // type. Empty text, "--" and unparsable text all give 1900-01-01 at midnight, while
            // parsed text keeps its time of day.
            DateTime? retDateTime = null;
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    retDateTime = DateTime.Parse("1900-01-01");
                }
                else
                {
                    retDateTime = Convert.ToDateTime(strText);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retDateTime = DateTime.Parse("1900-01-01");
            }
            return retDateTime;
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static DateTime? GetDatetimeFromCellText2(string strText)
        {
            // Unlike GetDatetimeFromCellText, the parsed value is formatted as yyyy-MM-dd and
            // parsed again, which drops the time of day and leaves midnight. The initial
            // DateTime.Now is overwritten on every path, and blanks or failures give 1900-01-01.
            DateTime? retDateTime = DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    retDateTime = DateTime.Parse("1900-01-01");
                }
                else
                {
                    retDateTime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retDateTime = DateTime.Parse("1900-01-01");
            }
            return retDateTime;
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static DateTime? GetDatetimeFromCellText3(string strText)
        {
            // Uses the same date-only parsing as GetDatetimeFromCellText2, but blank, "--" and
            // unparsable text return null, so callers must check HasValue.
            DateTime? retDateTime = DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    retDateTime = null;
                }
                else
                {
                    retDateTime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retDateTime = null;
            }
            return retDateTime;
        }

        /// <summary>
        /// Blank text, "--" and parse failures fall back to today's date from DateTime.Now rather
        /// than a fixed date. The result uses 年, 月 and 日 with unpadded numbers: month 5, day 6 give
        /// "{year}年5月6日".
        /// </summary>
        public static string GetDatetimeFromCellTextHanzi(string strText)
        {
            DateTime? retDateTime = DateTime.Now;
            string retStr = "";
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    if (retDateTime.HasValue)
                        retStr = string.Format("{0}年{1}月{2}日", retDateTime.Value.Year, retDateTime.Value.Month, retDateTime.Value.Day);
                }
                else
                {
                    DateTime? dtime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                    retStr = string.Format("{0}年{1}月{2}日", dtime.Value.Year, dtime.Value.Month, dtime.Value.Day);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retStr = string.Format("{0}年{1}月{2}日", retDateTime.Value.Year, retDateTime.Value.Month, retDateTime.Value.Day);
            }
            return retStr;
        }

        /// <summary>
        /// Returns yyyy-MM-dd text with month and day padded by hand, so month 3, day 7 give
        /// "-03-07". Blank text, "--" and unparsable text give today's date instead of an error.
        /// </summary>
        public static string GetDatetimeFromCellTextOnlyDate(string strText)
        {
            DateTime? retDateTime = DateTime.Now;
            string retStr = "";
            string strYear = "";
            string strMonth = "";
            string strDay = "";
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--") && retDateTime.HasValue)
                {
                    strYear = retDateTime.Value.Year.ToString();
                    if (retDateTime.Value.Month < 10)
                    { strMonth = string.Format("{0}{1}", 0, retDateTime.Value.Month); }
                    else
                    { strMonth = retDateTime.Value.Month.ToString(); }
                    if (retDateTime.Value.Day < 10)
                    { strDay = string.Format("{0}{1}", 0, retDateTime.Value.Day); }
                    else
                    { strDay = retDateTime.Value.Day.ToString(); }
                    retStr = string.Format("{0}-{1}-{2}", strYear, strMonth, strDay);
                }
                else
                {
                    // The format-and-reparse step drops any time of day before the year, month and
                    // day are read.
                    DateTime? dtime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                    strYear = dtime.Value.Year.ToString();
                    if (dtime.Value.Month < 10)
                    { strMonth = string.Format("{0}{1}", 0, dtime.Value.Month); }
                    else
                    { strMonth = dtime.Value.Month.ToString(); }
                    if (dtime.Value.Day < 10)
                    { strDay = string.Format("{0}{1}", 0, dtime.Value.Day); }
                    else
                    { strDay = dtime.Value.Day.ToString(); }
                    retStr = string.Format("{0}-{1}-{2}", strYear, strMonth, strDay);
                }
            }
            catch (Exception ex)
            {
                // The fallback builds today's date in the same padded form as the blank branch.
                Log.Error("Error", ex);
                strYear = retDateTime.Value.Year.ToString();
                if (retDateTime.Value.Month < 10)
                { strMonth = string.Format("{0}{1}", 0, retDateTime.Value.Month); }
                else
                { strMonth = retDateTime.Value.Month.ToString(); }
                if (retDateTime.Value.Day < 10)
                { strDay = string.Format("{0}{1}", 0, retDateTime.Value.Day); }
                else
                { strDay = retDateTime.Value.Day.ToString(); }
                retStr = string.Format("{0}-{1}-{2}", strYear, strMonth, strDay);
            }
            return retStr;
        }

        /// <summary>
        /// Expects a bare year and returns midnight on the first of January of that year. Blank
        /// text, "--" and text that fails to parse all give the first of January of the current
        /// year.
        /// </summary>
        public static DateTime? GetDatetimeFromCellTextOnlyYear(string strText)
        {
            DateTime? retDateTime = DateTime.Now;
            DateTime? retDateTime2 = DateTime.Now;;
            string retStr = "";
            string strYear = "";
            string strMonth = "";
            string strDay = "";
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--") && retDateTime.HasValue)
                {
                    strYear = retDateTime.Value.Year.ToString();
                    if (retDateTime.Value.Month < 10)
                    { strMonth = string.Format("{0}{1}", 0, retDateTime.Value.Month); }
                    else
                    { strMonth = retDateTime.Value.Month.ToString(); }
                    if (retDateTime.Value.Day < 10)
                    { strDay = string.Format("{0}{1}", 0, retDateTime.Value.Day); }
                    else
                    { strDay = retDateTime.Value.Day.ToString(); }
                    retDateTime2 = Convert.ToDateTime(string.Format("{0}-{1}-{2}", strYear, "01", "01"));
                }
                else
                {
                    // Appends "-01-01", so a four-digit year text Y becomes "Y-01-01" and parses
                    // as a full date.
                    strText = string.Format(string.Format("{0}-{1}-{2}", strText, "01", "01"));
                    DateTime? dtime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                    strYear = dtime.Value.Year.ToString();
                    if (dtime.Value.Month < 10)
                    { strMonth = string.Format("{0}{1}", 0, dtime.Value.Month); }
                    else
                    { strMonth = dtime.Value.Month.ToString(); }
                    if (dtime.Value.Day < 10)
                    { strDay = string.Format("{0}{1}", 0, dtime.Value.Day); }
                    else
                    { strDay = dtime.Value.Day.ToString(); }
                    // Only the parsed year feeds the result; month and day are forced to 01.
                    retDateTime2 = Convert.ToDateTime(string.Format("{0}-{1}-{2}", strYear, "01", "01"));
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                strYear = retDateTime.Value.Year.ToString();
                if (retDateTime.Value.Month < 10)
                { strMonth = string.Format("{0}{1}", 0, retDateTime.Value.Month); }
                else
                { strMonth = retDateTime.Value.Month.ToString(); }
                if (retDateTime.Value.Day < 10)
                { strDay = string.Format("{0}{1}", 0, retDateTime.Value.Day); }
                else
                { strDay = retDateTime.Value.Day.ToString(); }
                retDateTime2 = Convert.ToDateTime(string.Format("{0}-{1}-{2}", strYear, "01", "01"));
            }
            return retDateTime2;
        }

        /// <summary>
        /// Builds yyyy-MM-dd straight from tbsj's own year, month and day and ignores the time of
        /// day. Month and day below 10 get a leading zero, so month 4, day 9 give "-04-09". If an
        /// exception occurs, the result is an empty string.
        /// </summary>
        public static string GetDatetimeToString10(DateTime tbsj)
        {
            try
            {
                DateTime dt = DateTime.Now;
                dt = Convert.ToDateTime(tbsj);
                dt = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(tbsj.ToString()));
                string year = "";
                string month = "";
                string day = "";
                string moban = "";
                string date = "";
                string str11 = "";
                year = tbsj.Year.ToString();
                if (tbsj.Month < 10)
                { month = string.Format("{0}{1}", 0, tbsj.Month); }
                else
                { month = tbsj.Month.ToString(); }
                if (tbsj.Day < 10)
                { day = string.Format("{0}{1}", 0, tbsj.Day); }
                else
                { day = tbsj.Day.ToString(); }

                date = string.Format("{0}-{1}-{2}", year, month, day);

                return string.Format("{0}-{1}-{2}", year, month, day);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static string GetDatetimeToString10_01(DateTime tbsj)
        {
            // Works like GetDatetimeToString10(DateTime), except the day is set to "01", so the
            // result is the first day of tbsj's month, for example month 7 gives "-07-01".
            try
            {
                DateTime dt = DateTime.Now;
                dt = Convert.ToDateTime(tbsj);
                dt = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(tbsj.ToString()));
                string year = "";
                string month = "";
                string day = "";
                string moban = "";
                string date = "";
                string str11 = "";
                year = tbsj.Year.ToString();
                if (tbsj.Month < 10)
                { month = string.Format("{0}{1}", 0, tbsj.Month); }
                else
                { month = tbsj.Month.ToString(); }

                if (tbsj.Day < 10)
                { day = "01"; }
                else
                { day = "01"; }
                date = string.Format("{0}-{1}-{2}", year, month, day);
                return string.Format("{0}-{1}-{2}", year, month, day);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static string GetDatetimeToString10_31(DateTime tbsj)
        {
            // The day is the month's length from DateTime.DaysInMonth, which gives the last day of
            // tbsj's month: February in a leap year gives "29" and April gives "30". Every month
            // has at least 28 days, so the unpadded day still has two digits.
            try
            {
                DateTime dt = DateTime.Now;
                dt = Convert.ToDateTime(tbsj);
                dt = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(tbsj.ToString()));
                string year = "";
                string month = "";
                string day = "";
                string moban = "";
                string date = "";
                string str11 = "";
                year = tbsj.Year.ToString();
                if (tbsj.Month < 10)
                { month = string.Format("{0}{1}", 0, tbsj.Month); }
                else
                { month = tbsj.Month.ToString(); }
                if (tbsj.Day < 10)
                { day = DateTime.DaysInMonth(tbsj.Year, tbsj.Month).ToString(); }
                else
                { day = DateTime.DaysInMonth(tbsj.Year, tbsj.Month).ToString(); }
                date = string.Format("{0}-{1}-{2}", year, month, day);
                return string.Format("{0}-{1}-{2}", year, month, day);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static string GetDatetimeToString10(string strText)
        {
            // Blank text or "--" is formatted from the 1900-01-01 default, so the result is
            // "1900-01-01". Parsed text is reduced to its date and returned as zero-padded
            // yyyy-MM-dd. Unlike the DateTime overload, a parse failure returns the input text
            // unchanged rather than an empty string.
            DateTime retDateTime = DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    retDateTime = DateTime.Parse("1900-01-01");
                }
                else
                {
                    retDateTime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                }
                string year = "";
                string month = "";
                string day = "";
                string moban = "";
                string date = "";

                year = retDateTime.Year.ToString();
                if (retDateTime.Month < 10)
                { month = string.Format("{0}{1}", 0, retDateTime.Month); }
                else
                { month = retDateTime.Month.ToString(); }
                if (retDateTime.Day < 10)
                { day = string.Format("{0}{1}", 0, retDateTime.Day); }
                else
                { day = retDateTime.Day.ToString(); }

                date = string.Format("{0}-{1}-{2}", year, month, day);

                return string.Format("{0}-{1}-{2}", year, month, day);
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retDateTime = DateTime.Parse("1900-01-01");
                return strText;
            }
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static string GetDatetimeToString10_01(string strText)
        {
            // First-of-month form of the string overload: blank or "--" gives "1900-01-01", a
            // parsable date gives its year and month with day "01", and unparsable text comes back
            // unchanged.
            DateTime retDateTime = DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    retDateTime = DateTime.Parse("1900-01-01");
                }
                else
                {
                    retDateTime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                }
                string year = "";
                string month = "";
                string day = "";
                string moban = "";
                string date = "";

                year = retDateTime.Year.ToString();
                if (retDateTime.Month < 10)
                { month = string.Format("{0}{1}", 0, retDateTime.Month); }
                else
                { month = retDateTime.Month.ToString(); }

                if (retDateTime.Day < 10)
                { day = "01"; }
                else
                { day = "01"; }

                date = string.Format("{0}-{1}-{2}", year, month, day);

                return string.Format("{0}-{1}-{2}", year, month, day);
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retDateTime = DateTime.Parse("1900-01-01");
                return strText;
            }
        }

        /// <summary>
        /// 返回日期
        /// </summary>
        public static string GetDatetimeToString10_31(string strText)
        {
            // Last-of-month form of the string overload: blank or "--" gives "1900-01-31", a
            // parsable date gives its month's final day from DaysInMonth, and unparsable text
            // comes back unchanged.
            DateTime retDateTime = DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("--"))
                {
                    retDateTime = DateTime.Parse("1900-01-01");
                }
                else
                {
                    retDateTime = Convert.ToDateTime(Convert.ToDateTime(strText).ToString("yyyy-MM-dd"));
                }
                string year = "";
                string month = "";
                string day = "";
                string moban = "";
                string date = "";

                year = retDateTime.Year.ToString();
                if (retDateTime.Month < 10)
                { month = string.Format("{0}{1}", 0, retDateTime.Month); }
                else
                { month = retDateTime.Month.ToString(); }
                if (retDateTime.Day < 10)
                { day = DateTime.DaysInMonth(retDateTime.Year, retDateTime.Month).ToString(); }
                else
                { day = DateTime.DaysInMonth(retDateTime.Year, retDateTime.Month).ToString(); }
                date = string.Format("{0}-{1}-{2}", year, month, day);

                return string.Format("{0}-{1}-{2}", year, month, day);
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retDateTime = DateTime.Parse("1900-01-01");
                return strText;
            }
        }
        #endregion

        #region 百分比

        /// <summary>
        /// Reads a percentage written without a percent sign and divides it by 100 as a double:
        /// "15" gives 0.15 and "12.5" gives 0.125. It uses the same screening as
        /// GetDecimalFromCellText, and blanks or failures give 0.
        /// </summary>
        public static Decimal GetPercentToDecimalFromCellTextNoBFH(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("*") || strText.Contains("null") || strText.Contains("false"))
                {
                    return 0.00M;
                }
                else
                {
                    return Convert.ToDecimal(Convert.ToDouble(strText) / 100.00);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return 0;
            }
        }

        /// <summary>
        /// Multiplies a fraction by 100. The double product of 0.15 and 100 is slightly above 15,
        /// but Convert.ToDecimal keeps about 15 significant digits, so the result is exactly 15.
        /// </summary>
        public static Decimal GetDecimalToPercentFromCellTextNoBFH(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("*") || strText.Contains("null") || strText.Contains("false"))
                {
                    return 0.00M;
                }
                else
                {
                    return Convert.ToDecimal(Convert.ToDouble(strText) * 100.00);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return 0;
            }
        }

        /// <summary>
        /// Requires a "%" sign, and text without one returns 0. Everything before the first "%" is
        /// parsed, so "12.5%" and "12.5%abc" both give 0.125, while "abc%" fails and returns 0.
        /// </summary>
        public static Decimal GetPercentToDecimalFromCellTextWithBFH(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("*") || strText.Contains("null") || strText.Contains("false") || !strText.Contains("%"))
                {
                    return 0.00M;
                }
                else
                {
                    string intText = strText.Substring(0, strText.IndexOf("%"));
                    return Convert.ToDecimal(Convert.ToDouble(intText) / 100.00);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return 0;
            }
        }

        /// <summary>
        /// Turns a fraction into display text with a trailing "%", so "0.125" gives "12.5%". Blank,
        /// screened or unparsable text gives "0%". The decimal is printed with the current culture,
        /// so the decimal separator follows that culture.
        /// </summary>
        public static string GetDecimalToPercentFromCellTextWithBFH(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("--") || strText.Contains("*") || strText.Contains("null") || strText.Contains("false"))
                {
                    return "0%";
                }
                else
                {
                    return Convert.ToDecimal(Convert.ToDouble(strText) * 100.00).ToString() + "%";
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return "0%";
            }
        }
        #endregion

        #region 字符串

        /// <summary>
        /// Returns "" for null, empty or any text containing "null", even inside a longer word such
        /// as "nullable". The check is case-sensitive, so "NULL" is returned as is. All other text
        /// is returned without trimming.
        /// </summary>
        public static string GetStringFromCellText(string strText)
        {
            try
            {
                if (string.IsNullOrEmpty(strText) || strText.Contains("null"))
                {
                    return "";
                }
                else
                {
                    return strText;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                throw ex;
            }
        }

        #endregion
    }
}
