/*
 * Validates and saves the spreadsheet-based vehicle and vessel tax declaration held in fpSpread1,
 * where each sheet's Tag identifies which form it holds. Check_Data applies per-sheet cell rules
 * and returns false, after showing a warning, at the first cell that breaks one. Save_SB_All first
 * activates every sheet in turn so their tab and active-sheet handlers run. It then checks each
 * loaded sheet with Check_Data and stops on the first failure. Only if every loaded sheet passes
 * does it call the matching SaveSheetN method for each sheet and clear its editing flag in
 * pubXMLFileLst.
 */
#region using...
using System;
using System.Linq;

using Pelbevio.eTax.Common.Public;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.Forms;

using FarPoint.Win.Spread;


using System.Security.Cryptography.X509Certificates;

using AxCRYPTOCXLib;

using Pelbevio.eTax.Common.Interface;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;
#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Returns true when the sheet passes, or when the formula toolbar toggle is off; otherwise
        /// it shows one warning naming the row label from column 0 and the column caption, and
        /// returns false. The rules applied are picked by the sheet's Tag, which is cast straight
        /// to Int32, so the Tag must hold a boxed Int32. A Tag that matches none of the four cases
        /// falls through to true.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any in-progress cell edit first, so the Text values read below include what
            // the user is still typing.
            this.fpSpread1.StopCellEditing();

            // When the formula check toggle is off, every rule is skipped and the method returns
            // true.
            if (this.tsbFormula.Checked)
            {
                // str is reused as the warning text and is rebuilt before each check; taxpayerNo
                // holds the trimmed-length subject of the identifier length checks.
                String str = "";
                string taxpayerNo = "";
                #region 代缴单位页签公式校验
                if ((Int32)sv.Tag == 21401001)
                {
                    // Data rows run from row 8 to RowCount-8 inclusive; with RowCount 46 that is
                    // rows 8 to 38, and the total row at RowCount-6 is row 40. The header checks
                    // sit inside this loop, so they only run when at least one data row exists and
                    // are repeated for each row.
                    for (Int32 i = 8; i <= sv.RowCount - 8; i++)
                    {
                        #region 表头必填项

                        // Each header check takes its caption from a label cell and tests the
                        // value cell beside it, e.g. the caption at [3,8] and the value at [3,11].
                        str = sv.Cells[3, 8].Text; //3	8	代征代收情况及减免税申报	纳税人识别号
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[3, 11].Text == "" || sv.Cells[3, 11].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[4, 0].Text;//0	3	代征代收情况及减免税申报	纳税人名称
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[4, 3].Text == "" || sv.Cells[4, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[5, 0].Text;    //0	5	代征代收情况及减免税申报	代理人名称(委托代征所属)
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[5, 3].Text == "" || sv.Cells[5, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        // These two checks read the total row at RowCount-6, so they shift with
                        // the sheet's row count rather than sitting at a fixed index.
                        str = sv.Cells[sv.RowCount - 6, 8].Text;  //sv.Rows.Count-6 40	8	代征代收情况及减免税申报	单位合计
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[sv.RowCount - 6, 10].Text == "" || sv.Cells[sv.RowCount - 6, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[sv.RowCount - 6, 0].Text;  //sv.Rows.Count-6	0	9	代征代收情况及减免税申报	“合计”行次
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[sv.RowCount - 6, 3].Text == "" || sv.Cells[sv.RowCount - 6, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                        #endregion


                        // Column captions come from header row 6 for columns 1 to 14.
                        for (Int32 j = 1; j <= 14; j++)//固定审计项列
                        {
                            str = sv.Cells[6, j].Text; //TS_BB_BXX:中文名称;TS_CC_BGXMK:列名称

                            #region 必填列校验

                            // Columns 4, 10, 11, 13 and 14 are optional, so the required ones are
                            // 1, 2, 3, 5, 6, 7, 8, 9 and 12.
                            if (j != 4 && j != 10 && j != 11 && j != 13 && j != 14)
                            {
                                // str is reassigned from row 6 at the top of each j pass, so the
                                // prefix and suffix added here never pile up across columns.
                                str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                                if (sv.Cells[i, j].Text == "" || sv.Cells[i, j].Text == null)
                                {
                                    MessageEx.ShowWarnMsg("系统提示", str);
                                    return false;
                                }
                            }
                            #endregion

                        }

                        //0	10	代征代收情况及减免税申报	减免性质代码1
                        if (sv.Cells[i, 10].Text != "")
                        {
                            #region 减免性质代码1校验

                            // A reduction code in column 10 needs a positive reduction amount in
                            // column 9; the else branch enforces the reverse, so code and amount
                            // must be set together or left empty together.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码1不为空时，本年减免税额1必须大于0，请核实！");
                                return false;
                            }

                            // The length is checked before Substring(2, 2) below, which would
                            // throw on a code shorter than four characters.
                            if (sv.Cells[i, 10].Text.Length != 10)
                            {
                                str = sv.Cells[6, 10].Text;
                                str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " 不为空时，长度必须为10位，请核实！";

                                MessageEx.ShowWarnMsg("系统提示", str);
                                return false;
                            }
                            // The third and fourth characters must be "12"; for example,
                            // 0712345678 passes because index 2 to 3 gives "12".
                            if (sv.Cells[i, 10].Text.Substring(2, 2) != "12")
                            {
                                str = sv.Cells[6, 10].Text;    //6	11	代征代收情况及减免税申报	减免性质代码1

                                str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " 不为空时，第3、4位必须为12，请核实！";

                                MessageEx.ShowWarnMsg("系统提示", str);
                                return false;
                            }
                            #endregion

                            #region 年期

                            #region 申报属期

                            string strsqq = "";        //本期申报期起
                            string strsqz = "";     //本期申报期止

                            // PeriodStart and PeriodEnd are read as yyyyMMdd and rebuilt as
                            // yyyy-MM-dd for TS_Check_Data.IsValid; each needs at least eight
                            // characters or Substring throws.
                            strsqq = PeriodStart.Substring(0, 4) + "-" + PeriodStart.Substring(4, 2) + "-" + PeriodStart.Substring(6, 2);
                            strsqz = PeriodEnd.Substring(0, 4) + "-" + PeriodEnd.Substring(4, 2) + "-" + PeriodEnd.Substring(6, 2);

                            #endregion

                            // Only reduction code 1 is checked against the declared period; code 2
                            // below gets the amount, length and prefix checks but no validity
                            // check.
                            if (!TS_Check_Data.IsValid(sv.Cells[i, 10].Text, strsqq, strsqz))
                            {
                                // This message names the sheet row index i, while the other
                                // messages use the row label text from column 0.
                                MessageEx.ShowWarnMsg("数据项第" + i.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                return false;
                            }
                            #endregion
                        }
                        else
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) > 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码1为空时，本年减免税额1必须为0，请核实！");
                                return false;
                            }
                        }
                        //0	13	代征代收情况及减免税申报	减免性质代码2
                        if (sv.Cells[i, 13].Text != "")
                        {
                            // Reduction code 2 in column 13 pairs with the amount in column 12 in
                            // the same way as code 1 pairs with column 9.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码2不为空时，本年减免税额2必须大于0，请核实！");
                                return false;
                            }

                            if (sv.Cells[i, 13].Text.Length != 10)
                            {
                                str = sv.Cells[6, 13].Text;
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " 不为空时，长度必须为10位，请核实！");
                                return false;
                            }
                            if (sv.Cells[i, 13].Text.Substring(2, 2) != "12")
                            {
                                str = sv.Cells[6, 13].Text;     //6	14	代征代收情况及减免税申报	减免性质代码2
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " 不为空时，第3、4位必须为12，请核实！");
                                return false;
                            }
                        }
                        else
                        {
                            // With no code 2, any positive amount in column 12 is refused; zero or
                            // a blank value passes.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码2为空时，本年减免税额2必须为0，请核实！");
                                return false;
                            }
                        }
                    }
                }
                #endregion
                #region 单位减免税情况明细表页签公式校验
                // On this sheet, data rows start at row 3 and run to the last row; row 2 holds the
                // column captions.
                if ((Int32)sv.Tag == 21401002)
                {
                    for (Int32 i = 3; i <= sv.RowCount - 1; i++)
                    {
                        str = sv.Cells[1,0].Text; //1	0	1	单位减免税情况明细表	符合条件的车船数量
                        str += " ，不能为空，请核实！";
                        // The header value at [2,4] is checked on every data row, with its caption
                        // taken from [1,0].
                        if (sv.Cells[2, 4].Text == "" || sv.Cells[2, 4].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 1].Text;  //2	1	1	单位减免税情况明细表	纳税人名称
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                        str = sv.Cells[2, 2].Text;   //2	2	1	单位减免税情况明细表	纳税人识别号
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                        // str is rebuilt here and then wrapped again at the length check, so that
                        // message carries the "第…行,列名称" prefix twice.
                        str = sv.Cells[2, 2].Text;
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ";
                        taxpayerNo = sv.Cells[i, 2].Text;
                        // The identifier is trimmed before its length is counted, so surrounding
                        // spaces do not count toward the 17 characters this sheet requires.
                        if (taxpayerNo.Trim().Length != 17)
                        {
                            str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不为17位，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 3].Text;       //2	3	1	单位减免税情况明细表	计算机号
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 3].Text == "" || sv.Cells[i, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        // Columns 1 to 11 are all required on this sheet; each check uses the
                        // caption from row 2 of the same column.
                        str = sv.Cells[2, 4].Text;            //2	4	1	单位减免税情况明细表	申报计税人数
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 4].Text == "" || sv.Cells[i, 4].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 5].Text;            //2	5	1	单位减免税情况明细表	申报纳税义务发生时间
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 5].Text == "" || sv.Cells[i, 5].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 6].Text;   //2	6	1	单位减免税情况明细表	减免性质代码
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 6].Text == "" || sv.Cells[i, 6].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 7].Text;     //2	7	1	单位减免税情况明细表	减免项目名称
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 8].Text;//2	8	1	单位减免税情况明细表	本年计税依据
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 8].Text == "" || sv.Cells[i, 8].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 9].Text;   //2	9	1	单位减免税情况明细表	本年应征税额
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 10].Text;  //2	10	1	单位减免税情况明细表	实际缴纳税额
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[2, 11].Text;//2	11	1	单位减免税情况明细表	本年减免税额
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                    }
                }
                #endregion
                #region 车船明细信息表页签公式校验
                // On this sheet, the captions sit in row 3 and data rows start at row 4.
                if ((Int32)sv.Tag == 21401003)
                {
                    for (Int32 i = 4; i <= sv.RowCount - 1; i++)
                    {
                        str = sv.Cells[2,0].Text;  //2	0	1	车船明细信息表	符合条件的车船数量
                        str += " ，不能为空，请核实！";
                        // As on the previous sheet, the header value at [2,4] is rechecked for
                        // every data row, here with its caption from [2,0].
                        if (sv.Cells[2, 4].Text == "" || sv.Cells[2, 4].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 1].Text;     //3	1	1	车船明细信息表	纳税人名称
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                        str = sv.Cells[3, 2].Text; //3	2	1	车船明细信息表	纳税人识别号
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                        str = sv.Cells[3, 2].Text;
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ";
                        taxpayerNo = sv.Cells[i, 2].Text;
                        // This sheet requires a 13-character identifier after trimming, unlike the
                        // 17 characters required on the unit reduction sheet.
                        if (taxpayerNo.Trim().Length != 13)
                        {
                            str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不为13位，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 3].Text;  //3	3	1	车船明细信息表	计算机号
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 3].Text == "" || sv.Cells[i, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 4].Text;    //3	4	1	车船明细信息表	车牌号/票证号
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 4].Text == "" || sv.Cells[i, 4].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }


                        // Column 5 has no check, so the required columns here are 1 to 4 and 6 to
                        // 13.
                        str = sv.Cells[3, 6].Text;       //3	6	1	车船明细信息表	车船税税目代码
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 6].Text == "" || sv.Cells[i, 6].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 7].Text;  //3	7	1	车船明细信息表	车船税税目名称
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 8].Text;   //3	8	1	车船明细信息表	单位税额标准
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 8].Text == "" || sv.Cells[i, 8].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 9].Text;      //3	9	1	车船明细信息表	计税单位
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 10].Text;        //3	10	1	车船明细信息表	计税数量
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 11].Text;  //3	11	1	车船明细信息表	本年应征税额
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 12].Text;    //3	12	1	车船明细信息表	减免性质代码
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 12].Text == "" || sv.Cells[i, 12].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        str = sv.Cells[3, 13].Text;        //3	13	1	车船明细信息表	本年减免税额
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 13].Text == "" || sv.Cells[i, 13].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                    }
                }
                #endregion
                #region 附表二页签公式校验
                if ((Int32)sv.Tag == 21402001)
                {
                    // Data rows run from row 8 to RowCount-6 inclusive, and the total row checked
                    // below is RowCount-4.
                    for (Int32 i = 8; i <= sv.RowCount - 6; i++)
                    {
                        str = sv.Cells[sv.RowCount-4,0].Text;   //sv.Rows.Count-4	0	附表二	车船税生欠情况报告（明细）	“合计”行次
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[sv.RowCount - 4, 10].Text == "" || sv.Cells[sv.RowCount - 4, 10].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        // All 33 columns are required on this sheet, with captions taken from row
                        // 6.
                        for (Int32 j = 1; j <= 33; j++)
                        {
                            str = sv.Cells[6, j].Text;   //TS_BB_BXX:中文名称;TS_CC_BGXMK:列名称
                            str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                            if (sv.Cells[i, j].Text == "" || sv.Cells[i, j].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", str);
                                return false;
                            }
                        }
                    }
                }
                #endregion
            }
            // Reached when no rule failed, when formula checking is off, or when the Tag matched
            // none of the handled sheets.
            return true;
        }
        /// <summary>
        /// Runs three passes over the sheets in order. The first pass activates each sheet, the
        /// second validates the loaded ones, and the third saves them all. A validation failure
        /// returns early, so nothing is saved and no operation log is written. Any exception in the
        /// later passes is caught, logged and reported as a save error.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress pro = new frmProgress();
            try
            {
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";

                Int32 k;
                for (k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    // Integer percentage of the sheets done so far; with 4 sheets it steps through
                    // 0, 25, 50 and 75.
                    pro.ProValue = (k * 100) / this.fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by the same k as the sheets, so it must list
                    // entries in sheet order and have at least as many entries.
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[k].TS_BB_BXX.BJC);
                    try
                    {
                        // Runs the tab-click and active-sheet-changed handlers around switching to
                        // sheet k, the same as a user visiting each tab; a failure here is only
                        // logged, so the remaining sheets are still visited.
                        fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[k];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }

                pro.Close();

                // Validation runs over every sheet before any save, so either all loaded sheets
                // pass or none is saved.
                for (k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    // The sheet's Tag is matched against each entry's TS_BB_BXX.BW. If no entry
                    // matches, file is null, and reading IsLoadData throws into the outer catch.
                    TS_XMLFileInfoEx file = pubXMLFileLst.FirstOrDefault(f => f.TS_BB_BXX.BW == int.Parse(this.fpSpread1.Sheets[k].Tag.ToString()));
                    // Sheets whose data was never loaded are not validated.
                    if (!file.IsLoadData) 
                    {
                        continue; 
                    }
                    if (this.Check_Data(this.fpSpread1.Sheets[k]))
                    {
                    }
                    else
                    {
                        // Brings the failing sheet to the front so the user sees the cell that the
                        // warning refers to, then leaves without saving.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[k];
                        return;
                    }
                }



                // A new progress form is created and shown for the save pass.
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                ((Form)pro).Show();
                for (k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    pro.ProValue = (k * 100) / this.fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[k].SheetName);
                    // （付：代征、代收情况及月末申报明细表）
                    if ((Int32)this.fpSpread1.Sheets[k].Tag == 21402001)
                    {
                        // Each Tag is tested separately and picks at most one SaveSheetN method; a
                        // sheet with any other Tag is not saved but still has its editing flag
                        // cleared below.
                        SaveSheet1(this.fpSpread1.Sheets[k]);
                    }

                    // （付：代付单位登记信息）
                    if ((Int32)this.fpSpread1.Sheets[k].Tag == 21401001)    
                    {
                        SaveSheet2(this.fpSpread1.Sheets[k]);
                    }
                    if ((Int32)this.fpSpread1.Sheets[k].Tag == 21401002)
                    {
                        SaveSheet3(this.fpSpread1.Sheets[k]);
                    }
                    if ((Int32)this.fpSpread1.Sheets[k].Tag == 21401003)
                    {
                        SaveSheet4(this.fpSpread1.Sheets[k]);
                    }

                    // Marks the file entry with this sheet's Tag as no longer being edited, once
                    // its save call has returned.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, int.Parse(this.fpSpread1.Sheets[k].Tag.ToString()), false);
                }
                pro.Close();
                // Brings this form back to the front after the progress form closes, so the
                // success message appears over it.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Closes whichever progress form is current when the exception is thrown, then
                // logs the error and shows the failure messages.
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("1");
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            #region 记录操作日志

            // The operation log is written after both a full save and a caught failure, but not
            // after the early return on a validation failure.
            new PublicInfo().AddOprLog("地税信息采集-车船税-全部保存数据");

            #endregion
        }
    }
}
