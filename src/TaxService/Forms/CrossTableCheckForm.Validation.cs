/*
 * Runs row checks on the active sheet of the form's fpSpread1 grid, reacts to combo selections on
 * that grid, and downloads source data into XML files under the application's startup folder. Each
 * check scans data rows from a fixed start row and compares each row with the rows after it (or,
 * in one check, with all rows). It stops at the first problem, shows one warning and returns "1";
 * otherwise it returns "0". The combo handler picks its work by the integer in the active sheet's
 * Tag and passes cell values to per-sheet helper methods. Get_BaoWen_All must fetch the summary
 * response first, because the category fields it sets there decide which later requests are sent.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using System.Xml.Serialization;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;



namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 附表1校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb1Duplicates()
        {
            #region//变量定义//

            // The result stays "0" unless a duplicate pair is found; it is returned as a string
            // flag rather than a bool.
            string Result = "0";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd2 = "";
            string A_yf2 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            // The flag lives outside both loops but is tested right after the inner loop and
            // followed by a break, so it never carries a stale match into the next row.
            string A_flag = "";

            int row = 0;

            #endregion

            // Rows before index 6 are skipped. Each row i is compared with every later row j, so n
            // data rows need about n*n/2 comparisons.
            for (int i = 6; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                // The duplicate key is the text of columns 3, 4, 0 and 1 of the row.
                A_nd1 = fpSpread1.ActiveSheet.Cells[i, 3].Text;
                A_yf1 = fpSpread1.ActiveSheet.Cells[i, 4].Text;
                A_zspm1 = fpSpread1.ActiveSheet.Cells[i, 0].Text;
                A_zszm1 = fpSpread1.ActiveSheet.Cells[i, 1].Text;

                for (int j = i + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 3].Text;
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                    // Texts are compared as exact strings, so two rows whose four key cells are
                    // all empty also count as duplicates.
                    if (A_nd1 == A_nd2 && A_yf1 == A_yf2 && A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2)
                    {
                        A_flag = "1";
                        // The zero-based index is turned into a one-based number for the message.
                        // For example, a match at index 8 is reported as row 9.
                        row = j + 1;
                        break;
                    }
                }

                // Only the first pair found is reported. The outer loop ends here, so later
                // duplicates are not looked for.
                if (A_flag == "1")
                {
                    Result = A_flag;

                    MessageEx.ShowWarnMsg("系统提示", "第" + row.ToString() + "行，添加的数据（同一月份、税源编号、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }

            return Result;
        }


        /// <summary>
        /// 附表1  350,351,352,353校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb1TopThreePollutants()
        {
            #region//变量定义//

            string Result = "0";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd2 = "";
            string A_yf2 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";

            #endregion

            // This check starts at row index 7, not 6. The counters i and P are declared in the
            // loop header but are reset for each row k.
            for (int i = 0, P = 0, k = 7; k <= fpSpread1.ActiveSheet.RowCount - 1; k++)
            {
                A_nd1 = fpSpread1.ActiveSheet.Cells[k, 3].Text;
                A_yf1 = fpSpread1.ActiveSheet.Cells[k, 4].Text;
                A_zspm1 = fpSpread1.ActiveSheet.Cells[k, 0].Text;
                A_zszm1 = fpSpread1.ActiveSheet.Cells[k, 1].Text;

                // Both counters start again at zero for each row, so counts from one row's scan
                // never carry over to the next row.
                i = 0;
                P = 0;
                for (int j = k + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 3].Text;
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;

                    // A later row matches when only columns 0 and 1 are equal. The texts of
                    // columns 3 and 4 are read but are not part of this test.
                    if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2)
                    {
                        // Since i is set to P+1 and P is then increased, i always equals the
                        // number of later matching rows found so far.
                        i = P + 1;
                        P++;
                        // Scanning stops once three later matches are found, because that is
                        // already enough to fail the check.
                        if (i >= 3)
                        {
                            break;
                        }
                    }
                }
                // i+1 counts the current row together with its later matches. For example, rows 7,
                // 9, 10 and 12 sharing a key give i=3 when k=7, so 4 > 3 and the warning shows.
                // Three such rows give i=2, so no warning.
                if (i + 1 > 3)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口应税大气污染物是按照污染当量数从大到小排序后的前三项污染物进行申报,请核实！");
                    break;
                }
            }
            return Result;
        }


        /// <summary>
        /// 附表2 征收子目3531校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb2PollutantLimits()
        {
            #region//变量定义//

            string Result = "0";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            string A_nd2 = "";
            string A_yf2 = "";

            #endregion

            // Two pairs of counters are kept, one per branch below: i and P for rows whose
            // column-3 tag prefix equals "1012121", a and b for rows whose prefix differs.
            for (int i = 0, P = 0, a = 0, b = 0, k = 7; k <= fpSpread1.ActiveSheet.RowCount - 1; k++)
            {
                // The first seven characters of the column-3 cell's Tag are compared. The Tag must
                // be non-null and at least seven characters long, or ToString or Substring throws.
                A_nd1 = fpSpread1.ActiveSheet.Cells[k, 3].Tag.ToString().Substring(0, 7);
                A_yf1 = fpSpread1.ActiveSheet.Cells[k, 4].Text;
                A_zspm1 = fpSpread1.ActiveSheet.Cells[k, 0].Text;
                A_zszm1 = fpSpread1.ActiveSheet.Cells[k, 1].Text;

                i = 0;
                P = 0;
                a = 0;
                b = 0;
                for (int j = k + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {

                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 3].Tag.ToString().Substring(0, 7);
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                    // The first branch needs both rows to share the key and have the same prefix,
                    // equal to "1012121". Both comparisons use only columns 0 and 1 as the key.
                    if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_nd1 == A_nd2 && A_nd1 == "1012121")
                    {
                        i = P + 1;
                        P++;
                        // The inner scan stops at five later matches, which is already enough for
                        // the first limit below.
                        if (i >= 5)
                        {
                            break;
                        }
                    }
                    else if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_nd1 != "1012121")
                    {
                        a = b + 1;
                        b++;
                        if (a >= 3)
                        {
                            break;
                        }
                    }
                }
                // i+1 > 5 means the current row plus at least five later rows, six in all, share
                // the key under the first branch.
                if (i + 1 > 5)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口第一类应税水污染物按污染当量数从大到小排序的前五项进行申报,请核实！");
                    break;

                }
                // a+1 > 3 means four or more rows share the key under the second branch.
                if (a + 1 > 3)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口其他类应税水污染物按污染当量数从大到小排序的前三项进行申报,请核实！");
                    break;
                }
                // The combined count is tested only when neither per-branch limit above has
                // already ended the loop.
                if ((i + a) >= 9)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口应税水污染物是对污染当量数从大到小排序后，第一类按前五项、其他类按前三项进行申报,请核实！");
                    break;
                }
            }
            return Result;
        }


        /// <summary>
        /// 附表2 校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb2PollutantLimitsByTag()
        {
            #region//变量定义//

            string Result = "0";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            string A_nd2 = "";
            string A_yf2 = "";

            #endregion

            // Unlike the previous check, the inner loop below restarts at row 7 for every k, so
            // each row's count includes itself and rows above it.
            for (int i = 0, P = 0, a = 0, b = 0, k = 7; k <= fpSpread1.ActiveSheet.RowCount - 1; k++)
            {
                A_nd1 = fpSpread1.ActiveSheet.Cells[k, 3].Tag.ToString().Substring(0, 7);
                A_yf1 = fpSpread1.ActiveSheet.Cells[k, 4].Text;
                A_zspm1 = fpSpread1.ActiveSheet.Cells[k, 0].Text;
                A_zszm1 = fpSpread1.ActiveSheet.Cells[k, 1].Text;

                i = 0;
                P = 0;
                a = 0;
                b = 0;
                // Because row k meets itself in this scan, i and a count the whole group. For
                // example, six first-branch rows with the same key reach i=6, while five stop at
                // i=5.
                for (int j = 7; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    // As above, each scanned row's column-3 Tag must be a string of at least seven
                    // characters.
                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 3].Tag.ToString().Substring(0, 7);
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                    if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_nd1 == A_nd2 && A_nd1 == "1012121")
                    {
                        i = P + 1;//第一类水污染物行数
                        P++;//第一类水污染物总行数
                        // Breaking as soon as i passes 5 leaves i at 6 for the test below, so no
                        // further rows are read.
                        if (i > 5)
                        {
                            break;
                        }
                    }
                    else if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_nd1 != "1012121" && A_nd2 != "1012121")
                    {
                        a = b + 1;//其他类水污染物行数
                        b++;//其他类水污染物总行数
                        if (a > 3)
                        {
                            break;
                        }
                    }
                }


                // A group of six or more first-branch rows fails. Since every row rescans the
                // whole sheet, the first row of such a group already triggers the warning.
                if (i > 5)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口第一类应税水污染物按污染当量数从大到小排序的前五项进行申报,请核实！");
                    break;
                }
                // A group of four or more rows under the second branch fails.
                if (a > 3)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口其他类应税水污染物按污染当量数从大到小排序的前三项进行申报,请核实！");
                    break;
                }

                if ((i + a) >= 9)
                {
                    Result = "1";
                    MessageEx.ShowWarnMsg("系统提示", "请确认同一月份、同一排放口应税水污染物是对污染当量数从大到小排序后，第一类按前五项、其他类按前三项进行申报,请核实！");
                    break;
                }

            }


            return Result;
        }


        /// <summary>
        /// 附表3 校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb3Duplicates()
        {
            #region//变量定义//

            string Result = "0";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            string A_nd2 = "";
            string A_yf2 = "";
            string A_flag = "";
            int row = 0;

            #endregion

            // Data rows start at index 6. Column 0 holds the text part of the key, while columns 1
            // and 2 give their Tag values, which must be non-null.
            for (int i = 0, A_num = 6; A_num <= fpSpread1.ActiveSheet.RowCount - 1; A_num++)
            {
                // Tag values are compared rather than displayed text, so two rows showing the same
                // text but carrying different tags are not duplicates.
                A_zspm1 = fpSpread1.ActiveSheet.Cells[A_num, 1].Tag.ToString();
                A_zszm1 = fpSpread1.ActiveSheet.Cells[A_num, 2].Tag.ToString();
                A_yf1 = fpSpread1.ActiveSheet.Cells[A_num, 0].Text;

                for (int j = A_num + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 1].Tag.ToString();
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 2].Tag.ToString();
                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                    // The match needs equal tags in columns 1 and 2 and equal text in column 0.
                    // The column-1 text read just above is not part of the test.
                    if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_yf1 == A_yf2)
                    {
                        A_flag = "1";
                        // The later row of the pair is reported, converted to a one-based number
                        // for the message.
                        row = j + 1;
                        break;
                    }
                }
                if (A_flag == "1")
                {
                    Result = A_flag;
                    MessageEx.ShowWarnMsg("系统提示", "第" + row.ToString() + "行，添加的数据（同一月份、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }

            return Result;

        }


        /// <summary>
        /// 附表4 校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb4Duplicates()
        {
            #region//变量定义//

            string Result = "0";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            string A_nd2 = "";
            string A_yf2 = "";
            string A_flag = "";
            int row = 0;

            #endregion

            // Here the outer index is j and the inner one is k, the reverse of the other checks.
            // Rows start at index 6.
            for (int i = 0, j = 6; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
            {
                // The key is the text of columns 0 to 3, all compared as exact strings.
                A_yf1 = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                A_zspm1 = fpSpread1.ActiveSheet.Cells[j, 1].Text.ToString();
                A_nd1 = fpSpread1.ActiveSheet.Cells[j, 2].Text.ToString();
                A_zszm1 = fpSpread1.ActiveSheet.Cells[j, 3].Text.ToString();

                for (int k = j + 1; k <= fpSpread1.ActiveSheet.RowCount - 1; k++)
                {
                    A_yf2 = fpSpread1.ActiveSheet.Cells[k, 0].Text;
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[k, 1].Text.ToString();
                    A_nd2 = fpSpread1.ActiveSheet.Cells[k, 2].Text.ToString();
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[k, 3].Text.ToString();

                    if (A_zspm1 == A_zspm2 && A_nd1 == A_nd2 && A_zszm1 == A_zszm2 && A_yf1 == A_yf2)
                    {
                        A_flag = "1";
                        // As in the other checks, only the later row of the first matching pair is
                        // reported, as a one-based number.
                        row = k + 1;
                        break;
                    }

                }
                if (A_flag == "1")
                {
                    Result = A_flag;
                    MessageEx.ShowWarnMsg("系统提示", "第" + row.ToString() + "行，添加的数据（同一月份、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }
            return Result;
        }


        /// <summary>
        /// 附表5校验447
        /// </summary>
        /// <returns></returns>
        public string ValidateFb5DqsDuplicates()
        {
            #region//变量定义//

            string Result = "0";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            string A_nd2 = "";
            string A_yf2 = "";
            string A_flag = "";
            int row = 0;

            #endregion

            // This check starts at row index 7. Its key is the text of columns 3, 4, 0 and 1.
            for (int i = 0, A_num = 7; A_num <= fpSpread1.ActiveSheet.RowCount - 1; A_num++)
            {
                A_zspm1 = fpSpread1.ActiveSheet.Cells[A_num, 3].Text;
                A_zszm1 = fpSpread1.ActiveSheet.Cells[A_num, 4].Text;
                A_yf1 = fpSpread1.ActiveSheet.Cells[A_num, 0].Text;
                A_nd1 = fpSpread1.ActiveSheet.Cells[A_num, 1].Text;

                for (int j = A_num + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 3].Text;
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;

                    // All four texts must be equal. Empty cells match other empty cells.
                    if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_yf1 == A_yf2 && A_nd1 == A_nd2)
                    {
                        A_flag = "1";
                        row = j + 1;
                        break;
                    }
                }
                if (A_flag == "1")
                {
                    Result = A_flag;
                    MessageEx.ShowWarnMsg("系统提示", "第" + row.ToString() + "行，添加的数据（同一月份、税源编号、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }
            return Result;
        }


        /// <summary>
        /// 附表5 校验
        /// </summary>
        /// <returns></returns>
        public string ValidateFb5GtDuplicates()
        {
            #region//变量定义//

            string Result = "0";
            string A_zspm1 = "";
            string A_zszm1 = "";
            string A_nd1 = "";
            string A_yf1 = "";
            string A_zspm2 = "";
            string A_zszm2 = "";
            string A_nd2 = "";
            string A_yf2 = "";
            string A_flag = "";
            int row = 0;

            #endregion

            // This check starts at row index 6 and mixes kinds of value: Tags from columns 3 and 4
            // with texts from columns 0 and 1.
            for (int i = 0, A_num = 6; A_num <= fpSpread1.ActiveSheet.RowCount - 1; A_num++)
            {
                // The Tags of columns 3 and 4 must be non-null on every scanned row, or ToString
                // throws before any comparison is made.
                A_zspm1 = fpSpread1.ActiveSheet.Cells[A_num, 3].Tag.ToString();
                A_zszm1 = fpSpread1.ActiveSheet.Cells[A_num, 4].Tag.ToString();
                A_yf1 = fpSpread1.ActiveSheet.Cells[A_num, 0].Text;
                A_nd1 = fpSpread1.ActiveSheet.Cells[A_num, 1].Text;


                for (int j = A_num + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    A_zspm2 = fpSpread1.ActiveSheet.Cells[j, 3].Tag.ToString();
                    A_zszm2 = fpSpread1.ActiveSheet.Cells[j, 4].Tag.ToString();
                    A_nd2 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    A_yf2 = fpSpread1.ActiveSheet.Cells[j, 0].Text;

                    // A pair counts as duplicate only when both tags and both texts are equal.
                    if (A_zspm1 == A_zspm2 && A_zszm1 == A_zszm2 && A_yf1 == A_yf2 && A_nd1 == A_nd2)
                    {
                        A_flag = "1";
                        row = j + 1;
                        break;
                    }
                }
                if (A_flag == "1")
                {
                    Result = A_flag;
                    MessageEx.ShowWarnMsg("系统提示", "第" + row.ToString() + "行，添加的数据（同一月份、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }
            return Result;
        }


        #region //控件事件//

        private void fpSpread1_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {

            string zobm1;

            // The sheet Tag is unboxed to int, so it must hold a boxed int. A null Tag or one of
            // another type throws here.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121002)
            {
                // Only rows above index 6 that lie within the sheet are handled. A change in
                // column 10 sends "cw" with the row's column-3 Tag and the new column-10 text to
                // Get_Cpw_Dw.
                if (e.Column == 10 && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    // Editing is stopped first so the combo's new choice is applied to the cell
                    // before its Text is read.
                    fpSpread1.StopCellEditing();
                    Get_Cpw_Dw("cw", fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString(), "", fpSpread1.ActiveSheet.Cells[e.Row, 10].Text, e.Row);
                }

                if (e.Column == 11 && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    fpSpread1.StopCellEditing();
                    // Column 11 takes the same route with "pw" and the column-11 text.
                    Get_Cpw_Dw("pw", fpSpread1.ActiveSheet.Cells[e.Row, 3].Tag.ToString(), "", fpSpread1.ActiveSheet.Cells[e.Row, 11].Text, e.Row);
                }

                if (e.Column == 0 && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    fpSpread1.StopCellEditing();
                    zobm1 = fpSpread1.ActiveSheet.Cells[e.Row, 0].Text;
                    // A change in column 0 passes the texts of columns 17 and 18 and the new
                    // column-0 text to Pd_yfsfyx.
                    Pd_yfsfyx(fpSpread1.ActiveSheet.Cells[e.Row, 17].Text, fpSpread1.ActiveSheet.Cells[e.Row, 18].Text, zobm1, e.Row);

                }


                // Hz_10121001 runs after every combo change on this sheet, whatever column or row
                // changed.
                Hz_10121001(e.Row);


            }

            //附表1
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001)
            {
                if (e.Column == 0 && e.Row > 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    fpSpread1.StopCellEditing();
                    zobm1 = fpSpread1.ActiveSheet.Cells[e.Row, 0].Text;
                    // On this sheet the same Pd_yfsfyx call reads columns 16 and 17, one column to
                    // the left of the other sheet's layout.
                    Pd_yfsfyx(fpSpread1.ActiveSheet.Cells[e.Row, 16].Text, fpSpread1.ActiveSheet.Cells[e.Row, 17].Text, zobm1, e.Row);

                }
            }


            //附表5
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121004)
            {
                // This sheet accepts row 6 as well (>= 6), while the two sheets above start after
                // row 6.
                if (e.Column == 3 && e.Row >= 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    // FillStandardRate runs without StopCellEditing first, and gets the texts of
                    // columns 1 and 3.
                    FillStandardRate(fpSpread1.ActiveSheet.Cells[e.Row, 1].Text, fpSpread1.ActiveSheet.Cells[e.Row, 3].Text, e.Row);
                }

                if (e.Column == 0 && e.Row >= 6 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    fpSpread1.StopCellEditing();
                    // If either column 14 or column 15 is empty, the handler returns here and
                    // Pd_yfgt is not called.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 14].Text == "" || fpSpread1.ActiveSheet.Cells[e.Row, 15].Text == "")
                    {
                        return;
                    }
                    else
                    {
                        Pd_yfgt(fpSpread1.ActiveSheet.Cells[e.Row, 14].Text, fpSpread1.ActiveSheet.Cells[e.Row, 15].Text, fpSpread1.ActiveSheet.Cells[e.Row, 0].Text, e.Row);
                    }

                }



            }

            // This block runs after the column-specific work for both sheets. e.Row is not
            // range-checked here, unlike the blocks above.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001 || (int)this.fpSpread1.ActiveSheet.Tag == 10121002)
            {

                if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Text != "")
                {
                    // Column 5's Value must be non-null for ToString. Cheng_kj runs only once
                    // column 3 has text.
                    Cheng_kj(fpSpread1.ActiveSheet.Cells[e.Row, 5].Value.ToString(), e.Row, e.Column);
                }
                else
                {
                    // With column 3 empty, the prompt is skipped for column-0 changes, so choosing
                    // a column-0 value on an empty row shows no message.
                    if (e.Column != 0)
                    {
                        MessageEx.ShowInfoMsg("征收品目不能为空，请选择税源。");
                    }
                }
            }
        }

        /// <summary>
        /// 获取环保上一年征期所有数据
        /// </summary>
        /// <returns></returns>
        public void Get_BaoWen_All()
        {
            #region//变量定义//

            //文件地址
            string Pathhb0 = Path.Combine(Application.StartupPath + "\\fb_0.xml");
            // Path.Combine gets one string that is already joined, so each path is simply the
            // startup folder plus the file name.
            string Pathhb1 = Path.Combine(Application.StartupPath + "\\fb_1.xml");
            string Pathhb3 = Path.Combine(Application.StartupPath + "\\fb_3.xml");
            string Pathhb4 = Path.Combine(Application.StartupPath + "\\fb_4.xml");
            string Pathhb5 = Path.Combine(Application.StartupPath + "\\fb_5.xml");

            //如果文件存在则删除
            if (File.Exists(Pathhb0))
            {
                // Old result files are deleted first, so a failed or skipped request in this run
                // cannot leave an earlier run's file behind.
                File.Delete(Pathhb0);
            }
            if (File.Exists(Pathhb1))
            {
                File.Delete(Pathhb1);
            }
            if (File.Exists(Pathhb3))
            {
                File.Delete(Pathhb3);
            }
            if (File.Exists(Pathhb4))
            {
                File.Delete(Pathhb4);
            }
            if (File.Exists(Pathhb5))
            {
                File.Delete(Pathhb5);
            }



            string Sys_path = "";

            // defPc becomes "1" when any wrwpfljsffDm element in the first-category response has
            // the text "4". Only then is the extra request further down sent.
            string defPc = "";            //判断是否启用污染物类别解码
            string ls_wrlb;
            #endregion
            try
            {

                string ls_tax = "";

                #region//数据组织//

                ls_tax = "";

                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null stops the load from fetching external DTDs or
                // entities.
                doc.XmlResolver = null;
                doc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\HBS_F0.xml"));

                XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

                rootNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString(); //djxh:纳税人登记序号 ，这里不需要传当前页面窗体的taxporid，taxporid表示本次申报表的签名者的纳税人识别号，而主键字段g3_djxh则用于相同税号登录多系统的情况下保存数据使用

                // The request body is the template's XML with only the registration number filled
                // in.
                ls_tax = doc.InnerXml;

                #endregion

                #region//获取税票信息

                XmlDocument XMLDoc2 = new XmlDocument();
                XMLDoc2.XmlResolver = null;
                DsResult Result;
                // The XML is compressed by SB_CompressStr.Compress before it is sent. Result.Flag
                // decides whether Result.Value is parsed or the failure branch below runs.
                Result = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSHJBHJCXXCJ.Commom", SB_CompressStr.Compress(ls_tax));
                if (Result.Flag)//成功则取返回值判断，
                {
                    try
                    {

                        XMLDoc2.LoadXml(Result.Value);
                        // The response is saved as fb_0.xml and then read back into doc. The
                        // "fb_0.XML" spelling names the same file, because Windows file names
                        // ignore case.
                        XMLDoc2.Save(Application.StartupPath + "\\fb_0.xml");

                        #region 获取序列化数据
                        XmlDocument docNode = new XmlDocument();
                        List<string> listNode = new List<string>();

                        doc.Load(System.IO.Path.Combine(Application.StartupPath, "fb_0.XML"));
                        XmlElement root = doc.DocumentElement;

                        //获取list集合
                        XmlNodeList nodeList = root.GetElementsByTagName("DJHbsjcxxcjbVO");
                        // Only nodes holding an hbsjcxxuuid element update the form fields. A
                        // later such node overwrites the flag and uuid from an earlier one, while
                        // the category fields are only ever set, never cleared here.
                        foreach (XmlNode node in nodeList)
                        {
                            XmlNodeList lybs = ((XmlElement)node).GetElementsByTagName("zywrwlbsDm");
                            XmlNodeList cw = ((XmlElement)node).GetElementsByTagName("hbsjcxxuuid");

                            XmlNodeList wsdm = ((XmlElement)node).GetElementsByTagName("sfscxwsjzclcs");
                            XmlNodeList sh = ((XmlElement)node).GetElementsByTagName("sfsshljjzclcs");
                            if (cw.Count > 0)
                            {
                                try
                                {
                                    // For an empty node list the indexer gives null, so InnerText
                                    // throws and the catch sets "N". A missing element therefore
                                    // counts as "N".
                                    calcFinishedFlag = wsdm[0].InnerText;
                                }
                                catch
                                {
                                    calcFinishedFlag = "N";
                                }
                                // The second element is consulted only when the first is missing
                                // or is "N". The result is the first non-"N" value, or "N".
                                if (calcFinishedFlag == "N")
                                {
                                    try
                                    {
                                        calcFinishedFlag = sh[0].InnerText;
                                    }
                                    catch
                                    {
                                        calcFinishedFlag = "N";
                                    }
                                }

                                envSourceInfoUuid = cw[0].InnerText;

                                // The code may hold several letters. For example, "WN" sets both
                                // pollutantCategory1 and pollutantCategory3. A node without
                                // zywrwlbsDm throws here and lands in the catch that hides label1.
                                if (lybs[0].InnerText.IndexOf("W") >= 0 || lybs[0].InnerText.IndexOf("A") >= 0)
                                {
                                    // Either "W" or "A" sets this field to "W".
                                    pollutantCategory1 = "W";
                                }
                                if (lybs[0].InnerText.IndexOf("N") >= 0)
                                {
                                    pollutantCategory3 = "N";
                                }

                                if (lybs[0].InnerText.IndexOf("S") >= 0)
                                {
                                    pollutantCategory4 = "S";
                                }
                            }
                        }

                        #endregion



                        #region//附表1 1
                        // The category fields are not reset at the start of this method, so a
                        // value set by an earlier call still selects this request.
                        if (pollutantCategory1 == "W")
                        {
                            doc = new XmlDocument();
                            doc.XmlResolver = null;
                            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\HBS_F1.xml"));

                            rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

                            rootNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString(); //djxh:纳税人登记序号 ，这里不需要传当前页面窗体的taxporid，taxporid表示本次申报表的签名者的纳税人识别号，而主键字段g3_djxh则用于相同税号登录多系统的情况下保存数据使用

                            string ls_tax_f1 = doc.InnerXml;

                            DsResult Result_F1;
                            // Each request goes to its own service name, with a body built from
                            // its own template.
                            Result_F1 = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSDQSWRXXCJ.Commom", SB_CompressStr.Compress(ls_tax_f1));
                            if (Result_F1.Flag)//成功则取返回值判断，
                            {

                                try
                                {

                                    doc.LoadXml(Result_F1.Value);
                                    doc.Save(Application.StartupPath + "\\fb_1.xml");

                                    #region 获取序列化数据
                                    XmlElement rootF1 = doc.DocumentElement;

                                    XmlNodeList nodeListF1 = rootF1.GetElementsByTagName("DqswrwjcxxcjGridlb");
                                    // Every child element of the response root is searched. The
                                    // break leaves only the inner loop, so the remaining children
                                    // are still scanned, but defPc stays "1" once set.
                                    foreach (XmlNode node in rootF1)
                                    {
                                        XmlNodeList zwwrw = ((XmlElement)node).GetElementsByTagName("wrwpfljsffDm");
                                        for (int i = 0; i <= zwwrw.Count - 1; i++)
                                        {
                                            ls_wrlb = zwwrw[i].InnerText;
                                            if (ls_wrlb == "4")
                                            {
                                                defPc = "1";
                                                break;
                                            }

                                        }
                                    }

                                    if (defPc == "1")
                                    {

                                        #region//附表4
                                        doc = new XmlDocument();
                                        doc.XmlResolver = null;

                                        // This request uses the HBS_F5 template, and its response
                                        // is saved as fb_5.xml.
                                        doc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\HBS_F5.xml"));

                                        rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

                                        rootNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString(); //djxh:纳税人登记序号 ，这里不需要传当前页面窗体的taxporid，taxporid表示本次申报表的签名者的纳税人识别号，而主键字段g3_djxh则用于相同税号登录多系统的情况下保存数据使用

                                        string ls_tax_f4 = doc.InnerXml;
                                        DsResult Result_f4;
                                        Result_f4 = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSCPWXSXXCJ.Commom", SB_CompressStr.Compress(ls_tax_f4));
                                        if (Result_f4.Flag)//成功则取返回值判断，
                                        {
                                            try
                                            {
                                                doc.LoadXml(Result_f4.Value);
                                                doc.Save(Application.StartupPath + "\\fb_5.xml");
                                            }
                                            catch (Exception ex)
                                            {
                                                // A response that cannot be parsed or saved has its
                                                // partial fb_5.xml removed. The return then also
                                                // skips the category N and S requests below.
                                                Sys_path = Path.Combine(Application.StartupPath + "\\fb_5.xml");
                                                if (File.Exists(Sys_path))
                                                {
                                                    File.Delete(Sys_path);
                                                }
                                                MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                                                Log.Error(ex);
                                                return;
                                            }
                                        }

                                        #endregion
                                    }
                                    #endregion
                                }
                                catch (Exception ex)
                                {
                                    // This catch covers the first-category parse and save, and any
                                    // exception from the extra request that its inner catch does
                                    // not handle. It removes fb_1.xml and ends the method.
                                    Sys_path = Path.Combine(Application.StartupPath + "\\fb_1.xml");
                                    if (File.Exists(Sys_path))
                                    {
                                        File.Delete(Sys_path);
                                    }
                                    MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                                    Log.Error(ex);
                                    return;
                                }
                            }
                        }


                        #endregion


                        #region//附表3
                        // A failed first-category request (Flag false) shows no message, and
                        // execution continues here.
                        if (pollutantCategory3 == "N")
                        {

                            doc = new XmlDocument();
                            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\HBS_F3.xml"));

                            rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

                            rootNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString(); //djxh:纳税人登记序号 ，这里不需要传当前页面窗体的taxporid，taxporid表示本次申报表的签名者的纳税人识别号，而主键字段g3_djxh则用于相同税号登录多系统的情况下保存数据使用

                            string ls_tax_f3 = doc.InnerXml;


                            DsResult Result_f3;
                            // The response is parsed into XMLDoc2. LoadXml replaces the summary
                            // document it held before, and the result is saved as fb_3.xml.
                            Result_f3 = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSZSWRXXCJ.Commom", SB_CompressStr.Compress(ls_tax_f3));
                            if (Result_f3.Flag)//成功则取返回值判断，
                            {

                                try
                                {
                                    XMLDoc2.LoadXml(Result_f3.Value);
                                    XMLDoc2.Save(Application.StartupPath + "\\fb_3.xml");
                                }
                                catch (Exception ex)
                                {
                                    Sys_path = Path.Combine(Application.StartupPath + "\\fb_3.xml");
                                    if (File.Exists(Sys_path))
                                    {
                                        File.Delete(Sys_path);
                                    }
                                    MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                                    Log.Error(ex);
                                    return;
                                }
                            }
                        }

                        #endregion



                        #region//附表2
                        if (pollutantCategory4 == "S")
                        {
                            doc = new XmlDocument();
                            // This request also uses the HBS_F3 template but is sent to a
                            // different service name. Its result is saved as fb_4.XML.
                            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\HBS\HBS_F3.xml"));

                            rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

                            rootNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString(); //djxh:纳税人登记序号 ，这里不需要传当前页面窗体的taxporid，taxporid表示本次申报表的签名者的纳税人识别号，而主键字段g3_djxh则用于相同税号登录多系统的情况下保存数据使用

                            string ls_tax_f3 = doc.InnerXml;


                            DsResult Result_f3;
                            Result_f3 = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSGTFQXXCJ.Commom", SB_CompressStr.Compress(ls_tax_f3));
                            if (Result_f3.Flag)//成功则取返回值判断，
                            {
                                try
                                {
                                    XMLDoc2.LoadXml(Result_f3.Value);
                                    XMLDoc2.Save(Application.StartupPath + "\\fb_4.XML");
                                }
                                catch (Exception ex)
                                {
                                    Sys_path = Path.Combine(Application.StartupPath + "\\fb_4.XML");
                                    // The same upper-case name is used for the file to delete, so
                                    // it matches the saved file.
                                    if (File.Exists(Sys_path))
                                    {
                                        File.Delete(Sys_path);
                                    }
                                    MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                                    Log.Error(ex);
                                    return;
                                }
                            }
                        }
                        #endregion

                    }
                    catch (Exception ex)
                    {
                        // label1 is hidden on the failure paths in this method, while the success
                        // path leaves it unchanged.
                        this.label1.Visible = false;
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }
                }
                else
                {
                    // If the summary request fails, nothing else is requested. The network warning
                    // is shown and the method returns.
                    Sys_path = Path.Combine(Application.StartupPath + "\\fb_0.XML");
                    if (File.Exists(Sys_path))
                    {
                        File.Delete(Sys_path);
                    }
                    MessageEx.ShowWarnMsg("提取环保税税源总表信息失败。\r\n\r\n请检查网络是否畅通。");
                    this.label1.Visible = false;
                    return;
                }

                #endregion

            }
            catch
            {
                // Any exception not handled by the inner catches, such as a missing template file
                // or taxML node, ends the method here with no message; only label1 is hidden.
                this.label1.Visible = false;
                return;
            }
        }
        #endregion
    }
}
