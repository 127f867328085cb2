/*
 * Checks text either passed in directly or read from one column of a FarPoint Spread sheet,
 * testing character classes, lengths and fixed prefixes. The character checks count the characters
 * whose Microsoft.VisualBasic Asc code falls in allowed ranges, and they pass only when that count
 * equals the length, so an empty string passes them. The sheet methods walk rowAll rows downward
 * from rowStart in column colIndex and stop at the first failing cell, which they usually make the
 * active cell through SetActiveCell before returning false. They return true when every row
 * passes, or when rowAll is zero or negative. The WithKong variants trim each cell and skip blank
 * ones, while the other sheet methods test the raw Text.
 */
using FarPoint.Win.Spread;
using System;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls.
    /// </summary>
    public class FP_Str_Check
    {
        /// <summary>
        /// 判断输入内容是否为数字
        /// </summary>
        public static Boolean IsOnlyNum(String str)
        {
            // A null str throws here. The loop counts matches instead of returning early, so it
            // scans the whole string every time.
            int strchar = str.Length;
            int i = 0;
            for (int j = 0; j < strchar; j++)
            {
                // Codes 48 to 57 are '0' through '9'. A sign, decimal point or space falls outside
                // them, so "-5" or "1.5" fails.
                if (Microsoft.VisualBasic.Strings.Asc(str[j]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[j]) <= 57)
                {
                    i = i + 1;
                }
            }
            // Passes only when every character matched. For an empty string both counts are 0, so
            // "" returns true.
            if (i == strchar)
                 return true;
              else
                 return false;

        }


        /// <summary>
        /// 判断输入内容是否只包含数字和大写字母
        /// </summary>
        public static Boolean IsAsc(String str)
        {
            int strchar = str.Length;
            int i = 0;
            for (int j = 0; j < strchar; j++)
            {
                // Accepts digits plus 'A' to 'Z' (65 to 90), so "AB12" passes and "ab12" does not.
                // The identifier validators below use this as their character check.
                if ((Microsoft.VisualBasic.Strings.Asc(str[j]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[j]) <= 57) || (Microsoft.VisualBasic.Strings.Asc(str[j]) >= 65 && Microsoft.VisualBasic.Strings.Asc(str[j]) <= 90))
                {
                    i = i + 1;
                }
            }
            if (i == strchar)
                return true;
            else
                return false;

        }

        /// <summary>
        /// 判断输入内容是否只包含字母和数字
        /// </summary>
        public static Boolean IsNumandLetter(String str)
        {
            int strchar = str.Length;
            int i = 0;
            for (int j = 0; j < strchar; j++)
            {
                // Adds 'a' to 'z' (97 to 122) to the IsAsc ranges. Nothing is trimmed, so a
                // leading or trailing space fails.
                if ((Microsoft.VisualBasic.Strings.Asc(str[j]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[j]) <= 57) || (Microsoft.VisualBasic.Strings.Asc(str[j]) >= 65 && Microsoft.VisualBasic.Strings.Asc(str[j]) <= 90) || (Microsoft.VisualBasic.Strings.Asc(str[j]) >= 97 && Microsoft.VisualBasic.Strings.Asc(str[j]) <= 122))
                {
                    i = i + 1;
                }
            }
            if (i == strchar)
                return true;
            else
                return false;

        }


        /// <summary>
        /// 判断输入值是否符合纳税人识别号规则
        /// </summary>
        public static Boolean IsFitRule(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                // Text is read untrimmed, so a value padded with a space gets a different length
                // and fails.
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                // Only lengths 15, 18 or 20 are accepted. For example, a 17-character value fails
                // here before its characters are checked, and an empty cell fails as well.
                if (nsrsbh.Length == 15 || nsrsbh.Length == 18 || nsrsbh.Length == 20)
                {
                    if (IsAsc(nsrsbh) == true)
                    {
                        continue;
                    }

                    else
                    {
                        // Moves the active cell to the failing row so the caller can point the
                        // user at it. Rows after it are not checked.
                        sv.SetActiveCell(rowStart + i, colIndex);
                        return false;
                    }
                        
                }
                else
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }

            }
            // Reached only when no row failed, which includes a rowAll of zero.
            return true;
        }

        /// <summary>
        /// 增值税免退还扣减申报表：校验附加减免税纳税识别号
        /// </summary>
        public static Boolean FjmzznssbhIsFitRule(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                // There is no length rule and no trimming here. An empty cell passes because
                // IsAsc("") is true, but a cell with a trailing space fails.
                if (IsAsc(nsrsbh) == true)
                {
                    continue;
                }

                else
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// //判断输入值是否符合纳税人识别号规则（可以为空）
        /// </summary>
        /// <param name="sv">表格控件对象</param>
        /// <param name="rowStart">起始行</param>
        /// <param name="colIndex">要验证的列</param>
        /// <param name="rowAll">总行数</param>
        public static Boolean NsrsbhIsFitRuleWithKong(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                // Trimming first means a cell holding only spaces counts as blank and is skipped
                // instead of failing.
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text.Trim();
                if (!String.IsNullOrEmpty(nsrsbh))
                {
                    // Applies the 15, 18 or 20 length rule of IsFitRule, but to the trimmed text.
                    if (nsrsbh.Length == 15 || nsrsbh.Length == 18 || nsrsbh.Length == 20)
                        {
                            if (IsAsc(nsrsbh) == true)
                            {
                                continue;
                            }

                            else
                            {
                                sv.SetActiveCell(rowStart + i, colIndex);
                                return false;
                            }

                        }
                    else
                    {
                        sv.SetActiveCell(rowStart + i, colIndex);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 增值税免退还扣减申报表：校验附加减免税纳税人识别号
        /// </summary>
        public static Boolean FjmzznsrsbhIsFitRuleWithKong(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text.Trim();
                // Blank cells are skipped, and a non-blank cell only has to pass IsAsc, at any
                // length.
                if (!String.IsNullOrEmpty(nsrsbh))
                {
                    if (IsAsc(nsrsbh) == true)
                    {
                        continue;
                    }

                    else
                    {
                        sv.SetActiveCell(rowStart + i, colIndex);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        ///  减免税类型代码
        /// </summary>
        /// <param name="sv">表格控件对象</param>
        /// <param name="rowStart">起始行</param>
        /// <param name="colIndex">要验证的列</param>
        /// <param name="rowAll">总行数</param>
        public static Boolean ZSBHIsFitRuleWithKong(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text.Trim();
                if (!String.IsNullOrEmpty(nsrsbh))
                {
                    // Only 14-character codes are allowed.
                    if (nsrsbh.Length == 14)
                    {
                        if (IsAsc(nsrsbh) == true) //是否是数字和大写
                        {
                            // The length is already 14, so Substring(0, 2) cannot run past the
                            // end. The first two characters must be GR or GF; for example, "GR"
                            // followed by twelve digits passes.
                            String str = nsrsbh.Substring(0, 2);   //截取开始为0的两个字符赋给ｓｔｒ
                            if (str == "GR" || str == "GF")
                            {
                                continue;
                            }
                            else
                            {
                                // This failure returns without calling SetActiveCell, so the
                                // active cell stays where it was.
                                return false;
                            }
                        }

                        else
                        {
                            sv.SetActiveCell(rowStart + i, colIndex);
                            return false;
                        }

                    }
                    else
                    {
                        sv.SetActiveCell(rowStart + i, colIndex);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 增值税免退还扣减申报表附表
        /// </summary>
        public static Boolean RKBHIsFitRuleWithKong(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text.Trim();
                if (!String.IsNullOrEmpty(nsrsbh))
                {
                    // Requires exactly 18 characters. Unlike the identifier checks, lowercase
                    // letters are accepted here because the test is IsNumandLetter.
                    if (nsrsbh.Length == 18)
                    {

                        if (IsNumandLetter(nsrsbh) == true)
                        {
                            continue;
                        }

                        else
                        {
                            sv.SetActiveCell(rowStart + i, colIndex);
                            return false;
                        }

                    }
                    else
                    {
                        sv.SetActiveCell(rowStart + i, colIndex);
                        return false;
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// //判断输入值是否符合纳税人识别号规则（可以为空）
        /// </summary>
        public static Boolean NsrsbhIsFitRule(String nsrsbh)
        {
            // Null or empty passes. Unlike the sheet versions, nothing is trimmed, so "   " has
            // length 3 and fails.
            if (!String.IsNullOrEmpty(nsrsbh))
            {
                if (nsrsbh.Length == 15 || nsrsbh.Length == 18 || nsrsbh.Length == 20)
                {
                    if (IsAsc(nsrsbh) == true)
                    {
                        return true;
                    }

                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// //判断输入值是否为数字（可以为空）
        /// </summary>
        public static Boolean IsFitRuleNumWithKong(String text)
        {
            // Null or empty passes. Otherwise only plain digits are accepted, so "12" passes while
            // "-12" and "1.2" fail.
            if (!String.IsNullOrEmpty(text))
            {
                if (IsOnlyNum(text))
                {

                    return true;

                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 验证发票代码长度
        /// </summary>
        /// <param name="sv">表格控件对象</param>
        /// <param name="rowStart">起始行</param>
        /// <param name="colIndex">要验证的列</param>
        /// <param name="rowAll">总行数</param>
        public static Boolean IsFitFPDM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                // Any characters are allowed, and only the untrimmed length of 1 to 20 is checked.
                // An empty cell fails, and so does a 21-character value.
                if (nsrsbh.Length >= 1 && nsrsbh.Length <= 20)
                {                                                                  
                     continue;
                    }    

                else
                 {
                    sv.SetActiveCell(rowStart+i, colIndex);
                    return false;
                 }
            }
            return true;
        }

        /// <summary>
        /// 发票号码
        /// </summary>
        public static Boolean IsFitFPHM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                // Uses the same 1-to-20 untrimmed length rule as IsFitFPDM, with no character
                // check.
                if (nsrsbh.Length >= 1 && nsrsbh.Length <= 20)
                {
                    continue;
                }

                else
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证凭证号码长度
        /// </summary>
        /// <param name="sv">表格控件对象</param>
        /// <param name="rowStart">起始行</param>
        /// <param name="colIndex">要验证的列</param>
        /// <param name="rowAll">总行数</param>
        public static Boolean IsFitPZHM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                String nsrsbh = sv.Cells[rowStart + i, colIndex].Text;
                // The length must be 8 to 15 inclusive, so a 7-character value fails and a
                // 15-character one passes.
                if (nsrsbh.Length >= 8 && nsrsbh.Length <= 15)
                {
                    continue;
                }

                else
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查输入类型是否正确
        /// </summary>
        public static Boolean IsNumber(String strText)
        {
            // Null or empty counts as a valid number.
            if ((strText != "")&&(strText!=null))
            {
                // Parses as double using the current culture, then converts to decimal, and an
                // exception from either step returns false. For example, "abc" fails to parse,
                // while "1e30" parses as a double but overflows the decimal conversion, so it also
                // returns false.
                try
                { Convert.ToDecimal(Convert.ToDouble(strText)); }
                catch
                {
                    return false;//0002:输入的类型有误！
                }
            }
            return true;
        }
        /// <summary>
        /// 检验开票日期是否有效
        /// </summary>
        public static Boolean IsValid(String strText, String sqq, String sqz)
        {
            String txtpzrq = "";
            String txtfkrq = "";
            try
            {
                
            }
            catch
            { return false; }//0006:开票日期不正确
            if ((String.Compare(txtpzrq, sqz) > 0) || (String.Compare(txtfkrq, sqq) < 0))
            {
                return false;//0025:开票日期不正确或者不在属期范围内
            }
            return true;
        }
        /// <summary>
        /// 判断税款所属时期是否合法
        /// </summary>
        public static Boolean IsTen(String strText, String strValue)
        {
            // A null strText throws here. The text must be exactly ten characters long.
            if (strText.Length != 10)
            {
                return false;//0026税款所属时期格式不正确[mm-dd-yy]
            }
            // Compares the third and fourth characters (index 2, length 2) with strValue. For
            // example, "XX07YYYYYY" passes only when strValue is "07".
            if (strText.Substring(2, 2) != strValue)
            {
                return false;//0027:税款所属时期格式不正确[mm-dd-yy]
            }
            return true;
        }
        /// <summary>
        /// 检查输入类型是否为数字加字母
        /// </summary>
        /// <param name="str">将要被检验的字符串</param>
        public static Boolean IsNumandZimu(String str)
        {
            // Uses the same ranges as IsNumandLetter but trims first, so " A1 " passes here. A
            // null str throws on Trim.
            String sznum = str.Trim();
            int numchar = sznum.Length;
            int i = 0;
            for (int j = 0; j < numchar; j++)
            {
                if ((Microsoft.VisualBasic.Strings.Asc(sznum[j]) >= 48 && Microsoft.VisualBasic.Strings.Asc(sznum[j]) <= 57) || (Microsoft.VisualBasic.Strings.Asc(sznum[j]) >= 65 && Microsoft.VisualBasic.Strings.Asc(sznum[j]) <= 90) || (Microsoft.VisualBasic.Strings.Asc(sznum[j]) >= 97 && Microsoft.VisualBasic.Strings.Asc(sznum[j]) <= 122))
                {
                    i = i + 1;
                }
            }
            if (i == numchar)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 检查输入内容是否不含小写字母
        /// </summary>
        /// <param name="str">将要被检验的字符串</param>
        public static Boolean IsDaxieZimu(String str)
        {
            String szzm = str.Trim();
            int zmchar = szzm.Length;
            int i = 0;
            int j_s = 0;
            for (int j = 0; j < zmchar; j++)
            {
                // Only 'a' to 'z' (97 to 122) count against the input. Digits, spaces and
                // punctuation all pass, and an empty or all-blank string returns true.
                if (Microsoft.VisualBasic.Strings.Asc(szzm[j]) >= 97 && Microsoft.VisualBasic.Strings.Asc(szzm[j]) <= 122)
                {
                    i = i + 1;
                    j_s = j_s + 1;
                }
            }
            // j_s holds the number of lowercase letters found, and a count of zero means the check
            // passes.
            if (j_s == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 检查输入类型是否为字母加数字加（）[]{}
        /// </summary>
        /// <param name="str">将要被检验的字符串</param>
        public static Boolean IsNumandZimuandKuohao(String str)
        {
            String zifeizimu = str.Trim();
            int Zimuchar = zifeizimu.Length;
            int i = 0;
            for (int j = 0; j < Zimuchar; j++)
            {
                // Besides letters and digits, codes 40, 41, 91, 93, 123 and 125 are the bracket
                // pairs ( ), [ ] and { }. Any other symbol fails, and so does a space inside the
                // text, because Trim removes only the ends.
                if ((Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) >= 48 && Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) <= 57) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) >= 65 && Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) <= 90) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) >= 97 && Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) <= 122) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) == 40) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) == 41) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) == 91) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) == 93) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) == 123) || (Microsoft.VisualBasic.Strings.Asc(zifeizimu[j]) == 125))
                {
                    i = i + 1;
                }
            }
            if (i == Zimuchar)
                return true;
            else
                return false;
        }


    }
}
