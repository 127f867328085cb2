/*
 * Static checks over plain strings and over one column of a FarPoint Spread sheet. The two
 * character tests count how many characters fall in the allowed code ranges and compare that count
 * with the string length. The four column checks walk rowAll rows down one column from rowStart
 * and test each cell's Text. On the first cell that fails, they make that cell active and return
 * false, so the caller's view lands on the row to correct.
 */
using System;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.Fpyy.ClassLib
{
    public class Fpyy_FpStrCheck
    {

        /// <summary>
        /// 判断字符串是否为纯数字
        /// </summary>
        /// <param name="str">指定字符</param>
        /// <returns>如果是纯数字，返回true</returns>
        /// <returns>否则返回false</returns>
        public static Boolean IsOnlyNum(string str)
        {
            // A null str throws here. An empty string skips the loop, leaves count and length both
            // at 0, and so returns true.
            int length = str.Length;
            int count = 0;
            for (int i = 0; i < length; i++)
            {
                // Codes 48 to 57 are the characters '0' to '9', so "12a" counts 2 of 3 characters
                // and returns false.
                if (Microsoft.VisualBasic.Strings.Asc(str[i]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 57)
                {
                    count++;
                }
            }
            if (count == length)
                return true;
            return false;
        }

        /// <summary>
        /// 判断字符串是否只由数字和大写字母组成
        /// </summary>
        /// <param name="str">指定字符</param>
        /// <returns>如果只含数字和大写字母，返回true</returns>
        /// <returns>否则返回false</returns>
        public static bool IsAsc(string str)
        {
            // Uses the same counting scheme as IsOnlyNum with the uppercase range added. Lowercase
            // letters or any other symbol make the result false, and an empty string returns true.
            int length = str.Length;
            int count = 0;
            for (int i = 0; i < length; i++)
            {
                // 48 to 57 are '0' to '9' and 65 to 90 are 'A' to 'Z', so "A1B2" passes and "a1"
                // fails.
                if ((Microsoft.VisualBasic.Strings.Asc(str[i]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 57)
                    || (Microsoft.VisualBasic.Strings.Asc(str[i]) >= 65 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 90))
                {
                    count++;
                }
            }
            if (count == length)
                return true;
            return false;
        }

        /// <summary>
        /// 判断当前列字符，是否可以检查。
        /// </summary>
        /// <param name="sv">sheetview视图</param>
        /// <param name="rowStart">开始行</param>
        /// <param name="colIndex">检查当前列</param>
        /// <param name="rowAll">检查总行数</param>
        /// <returns>如果没有超过规定范围，返回true，否则返回false。</returns>
        public static bool IsFitRule(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            // Checks rows rowStart to rowStart + rowAll - 1. With rowAll of 0 no cell is read and
            // the method returns true.
            for (int i = 0; i < rowAll; i++)
            {
                string str = sv.Cells[rowStart + i, colIndex].Text;
                // A cell passes only with exactly 15, 18 or 20 characters that are all digits or
                // uppercase letters. An empty cell fails on length even though IsAsc alone would
                // accept it.
                if ((str.Length == 15 || str.Length == 18 || str.Length == 20)
                    && Fpyy_FpStrCheck.IsAsc(str))
                {

                }
                else
                {
                    // The first failing row becomes the active cell so the user is taken to it,
                    // and later rows are not examined.
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断当前列字符，是否可以检查。
        /// </summary>
        /// <param name="sv">sheetview视图</param>
        /// <param name="rowStart">开始行</param>
        /// <param name="colIndex">检查当前列</param>
        /// <param name="rowAll">检查总行数</param>
        /// <returns>如果没有超过规定范围，返回true，否则返回false。</returns>
        public static bool IsFitFPDM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                string str = sv.Cells[rowStart + i, colIndex].Text;
                // Only the length is checked, from 1 to 20 characters of any kind, so an empty
                // cell fails and its row becomes active.
                if (str.Length >= 1 && str.Length <= 20)
                {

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
        /// 判断当前列字符，是否可以检查。
        /// </summary>
        /// <param name="sv">sheetview视图</param>
        /// <param name="rowStart">开始行</param>
        /// <param name="colIndex">检查当前列</param>
        /// <param name="rowAll">检查总行数</param>
        /// <returns>如果没有超过规定范围，返回true，否则返回false。</returns>
        public static bool IsFitFPHM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                string str = sv.Cells[rowStart + i, colIndex].Text;
                // Applies the same 1 to 20 character rule as IsFitFPDM, with no check on which
                // characters are used.
                if (str.Length >= 1 && str.Length <= 20)
                {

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
        /// 判断当前列字符，是否可以检查。
        /// </summary>
        /// <param name="sv">sheetview视图</param>
        /// <param name="rowStart">开始行</param>
        /// <param name="colIndex">检查当前列</param>
        /// <param name="rowAll">检查总行数</param>
        /// <returns>如果没有超过规定范围，返回true，否则返回false。</returns>
        public static bool IsFitPZHM(SheetView sv, int rowStart, int colIndex, int rowAll)
        {
            for (int i = 0; i < rowAll; i++)
            {
                string str = sv.Cells[rowStart + i, colIndex].Text;
                // Here a cell needs 8 to 15 characters, so 7 characters fail and 15 pass. The
                // content itself is not inspected.
                if (str.Length >= 8 && str.Length <= 15)
                {

                }
                else
                {
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }
            }
            return true;
        }

    }
}
