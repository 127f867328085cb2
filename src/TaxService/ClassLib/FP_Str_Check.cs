/*
 * Validates strings and FarPoint Spread cell text by character class and length. The three
 * character tests count the characters whose codes fall in ASCII ranges and pass only when every
 * character matched, so an empty string passes. The sheet checks walk rowAll cells down one column
 * from rowStart. On the first bad cell they make it the active cell and return false.
 */
using System;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class FP_Str_Check
    {

        /// <summary>
        /// 判断字符串是否全为数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsOnlyNum(string str)
        {
            // Counts the digits '0'–'9' (codes 48–57). For example, "12a4" gives 3 of 4 and
            // returns false, while "" gives 0 of 0 and returns true. A null string throws here.
            int strlen = str.Length;
            int matchCount = 0;
            for (int i = 0; i < strlen; i++)
            {
                if (Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)
                {
                    matchCount++;
                }
            }
            if (matchCount == strlen)
                return true;
            else
                return false;
        }

        public static bool IsAsc(string str)
        {
            int strlen = str.Length;
            int matchCount = 0;
            for (int i = 0; i < strlen; i++)
            {
                // Accepts only digits and uppercase A–Z (codes 65–90). Lowercase letters fail, so
                // an identifier typed with a lowercase letter is rejected.
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    matchCount++;
                }
            }
            if (matchCount == strlen)
                return true;
            else
                return false;
        }


        /// <summary>
        /// 判断纳税人识别是否不可包含除数字和大写字母以外的字符，长度仅为15、18或20位
        /// </summary>
        public static bool IsFitRule(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            // With rowAll zero or less the loop never runs and the check passes.
            for (int i = 0; i < rowAll; i++)
            {
                // The text is used untrimmed, so a leading or trailing space changes the length
                // and also fails the character test.
                string nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                //只能是15、18或20位
                if (!(nsrsbh.Length == 15 || nsrsbh.Length == 18 || nsrsbh.Length == 20) || !IsAsc(nsrsbh))
                {
                    // Leaves the first failing cell active and returns at once, so rows after it
                    // are not checked.
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断纳税人识别能否为空
        /// </summary>
        public static bool NsrsbhIsFitRuleWithKong(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                // Trimmed here, unlike IsFitRule, so a blank or all-space cell is skipped. Any
                // other value must be 15, 18 or 20 characters of digits or uppercase letters.
                string nsrsbh = sv.Cells[rowStart + i, colIndex].Text.Trim();
                //可以是为空，但不能有值并且不符合规定
                if (!string.IsNullOrEmpty(nsrsbh))
                {
                    if (!(nsrsbh.Length == 15 || nsrsbh.Length == 18 || nsrsbh.Length == 20) || !IsAsc(nsrsbh))
                    {
                        sv.SetActiveCell(rowStart + i, colIndex);
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 判断发票代码规则是否正确为10-12位数字
        /// </summary>
        public static bool IsFitFPDM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                // 10 to 12 digits pass. For example, "1234567890" passes, while "123456789" (9
                // long) and "12345678901A" (a letter) fail.
                string fpdm = sv.Cells[rowStart + i, colIndex].Text;
                //只能是10-12位数字
                if (fpdm.Length < 10 || fpdm.Length > 12 || !IsOnlyNum(fpdm))
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// 判断发票号码规则是否正确为8-10位数字
        /// </summary>
        public static bool IsFitFPHM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                // Same shape as IsFitFPDM, but with 8 to 10 digits.
                string nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                //只能是8-10位数字
                if (nsrsbh.Length < 8 || nsrsbh.Length > 10 || !IsOnlyNum(nsrsbh))
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// 判断凭证号码规则是否正确为8-15位字符
        /// </summary>
        public static bool IsFitPZHM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                // Only the length is checked, 8 to 15 characters of any kind, including spaces and
                // punctuation.
                string nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                //只能是8-15位字符
                if (nsrsbh.Length < 8 || nsrsbh.Length > 15)
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// 判断字符串是否全为数字或字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumandZimu(string str)
        {
            int strlen = str.Length;
            int matchCount = 0;
            for (int i = 0; i < strlen; i++)
            {
                // Like IsAsc, but lowercase a–z (codes 97–122) is also accepted.
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90) || (Strings.Asc(str[i]) >= 97 && Strings.Asc(str[i]) <= 122))
                {
                    matchCount++;
                }
            }
            if (matchCount == strlen)
                return true;
            else
                return false;
        }
    }
}
