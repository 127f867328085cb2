/*
 * Validates, saves, extends and totals the FarPoint sheets of the vehicle and vessel tax
 * withholding form, choosing the rules for each sheet by its integer Tag (21401001, 21401002,
 * 21401003 or 21402001). Save_SB_All runs in three phases. It first visits every sheet through the
 * tab-click and active-sheet-changed handlers. It then runs Check_Data on each loaded sheet and
 * stops at the first failure, and only then calls SaveSheet1 to SaveSheet4 by tag. SaveSheet1 and
 * SaveSheet2 each find or create a TS_BB_BSY header record for the company, form number and period
 * strSQ, then write detail and main-table rows under its BXH. The add-line methods insert a row
 * above each sheet's fixed footer block and renumber column 0, and the Hz methods write column
 * totals into the footer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 车船税代扣代缴与车船税申报（frmTS_CCS）共用的各表处理：校验、保存、增行、合计、工具栏事件
    /// </summary>
    public partial class frmTS_CCSDKDJ : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Returns true when the formula toggle is off, or when the sheet passes every rule for its
        /// tag; sheets with any other tag pass unchecked. On the first broken rule it shows a
        /// warning and returns false. The warning usually joins the column 0 label of the row with
        /// the caption text of the column.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits a cell still being typed into, so that every Text read below holds the
            // user's latest value rather than the one before the edit.
            this.fpSpread1.StopCellEditing();

            // With the formula toggle unchecked, nothing below runs and every sheet is accepted.
            if (this.tsbFormula.Checked)
            {
                // str is rebuilt for each rule as the warning text; taxpayerNo holds a row's
                // identifier for the length rules further down.
                String str = "";
                string taxpayerNo = "";
                #region 代缴单位页签公式校验
                // Tag must hold a boxed Int32; unboxing a null or any other type throws here,
                // before any rule is tested.
                if ((Int32)sv.Tag == 21401001)
                {
                    // Data rows run from row 8 through RowCount-8 inclusive; row 6 holds the
                    // column captions and Hz_21401001 writes totals at RowCount-7. Example: a
                    // 17-row sheet checks rows 8 and 9. With fewer than 16 rows the loop body
                    // never runs, so even the header rules below are skipped and the sheet passes.
                    for (Int32 i = 8; i <= sv.RowCount - 8; i++)
                    {
                        #region 表头必填项

                        // The header rules sit inside the row loop, so they are tested again for
                        // every data row. Each one takes its warning label from one cell and tests
                        // the value in another on the same row, here column 8 for the label and
                        // column 11 for the value.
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

                        // RowCount-6 is the footer row just below the totals row; its column 10
                        // must be filled before any data row is accepted.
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


                        // Columns 1 to 14 are checked against the caption in row 6. Columns 4, 10,
                        // 11, 13 and 14 may be empty. SaveSheet2 stores "0" for an empty column 4,
                        // and columns 10 to 14 are the relief code, certificate and amount fields
                        // ruled on below.
                        for (Int32 j = 1; j <= 14; j++)//固定审计项列
                        {
                            str = sv.Cells[6, j].Text; //TS_BB_BXX:中文名称;TS_CC_BGXMK:列名称

                            #region 必填列校验

                            if (j != 4 && j != 10 && j != 11 && j != 13 && j != 14)
                            {
                                // Example message: a row labelled 3 with an empty column whose
                                // caption is X reads 第3行,列名称 X ，不能为空，请核实！.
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

                            // A non-empty relief code 1 in column 10 needs four things: a positive
                            // amount in column 9, exactly 10 characters, "12" as its third and
                            // fourth characters, and a validity period that lies inside the
                            // declared period.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码1不为空时，本年减免税额1必须大于0，请核实！");
                                return false;
                            }

                            // The length test must come before Substring(2, 2), which throws for
                            // text shorter than four characters; a code of exactly 10 characters
                            // always reaches the "12" test safely.
                            if (sv.Cells[i, 10].Text.Length != 10)
                            {
                                str = sv.Cells[6, 10].Text;
                                str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " 不为空时，长度必须为10位，请核实！";

                                MessageEx.ShowWarnMsg("系统提示", str);
                                return false;
                            }
                            // Example: a 10-character code such as AB12CDEFGH passes this test,
                            // while AB21CDEFGH is rejected.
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

                            // sq_q and sq_z must be at least 8 characters in yyyyMMdd
                            // form. Otherwise Substring throws. They are reshaped to yyyy-MM-dd
                            // for the validity check.
                            strsqq = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                            strsqz = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);

                            #endregion

                            // The code and the dashed period bounds go to TS_Check_Data.IsValid.
                            // This warning numbers the row by its sheet index i, so the first data
                            // row reads 8, while the other warnings use the column 0 label.
                            if (!TS_Check_Data.IsValid(sv.Cells[i, 10].Text, strsqq, strsqz))
                            {
                                MessageEx.ShowWarnMsg("数据项第" + i.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                return false;
                            }
                            #endregion
                        }
                        else
                        {
                            // Without relief code 1, any amount above zero in column 9 is
                            // rejected; zero or negative amounts pass this branch.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) > 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码1为空时，本年减免税额1必须为0，请核实！");
                                return false;
                            }
                        }
                        //0	13	代征代收情况及减免税申报	减免性质代码2
                        if (sv.Cells[i, 13].Text != "")
                        {
                            // Relief code 2 in column 13, with its amount in column 12, follows
                            // the same amount, length and "12" rules as code 1, but it gets no
                            // validity-period check.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + sv.Cells[i, 0].Text + "行,列名称减免性质代码2不为空时，本年减免税额2必须大于0，请核实！");
                                return false;
                            }

                            // As for code 1, the length rule guards the Substring call that
                            // follows.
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
                            // Without relief code 2, a positive amount in column 12 is rejected.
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
                // On the 21401002 sheet there is no footer: data rows run from row 3 to the last
                // row, with captions in row 2. AddLine_TS_CCS21401002 keeps the row count in cell
                // (1,3).
                if ((Int32)sv.Tag == 21401002)
                {
                    // Example: a 6-row sheet checks rows 3, 4 and 5.
                    for (Int32 i = 3; i <= sv.RowCount - 1; i++)
                    {
                        // This header rule, a non-empty cell (2,4), is repeated on every row pass,
                        // and a sheet with no data rows skips it.
                        str = sv.Cells[1,0].Text; //1	0	1	单位减免税情况明细表	符合条件的车船数量
                        str += " ，不能为空，请核实！";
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
                        // Columns 1 to 11 are all required on this sheet; each rule takes its
                        // caption from row 2 of the same column.
                        str = sv.Cells[2, 2].Text;   //2	2	1	单位减免税情况明细表	纳税人识别号
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ，不能为空，请核实！";
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }
                        str = sv.Cells[2, 2].Text;
                        str = "第" + sv.Cells[i, 0].Text + "行,列名称 " + str + " ";
                        // The identifier in column 2 must be exactly 17 characters once
                        // surrounding spaces are trimmed; the 21401003 sheet requires 13 instead.
                        taxpayerNo = sv.Cells[i, 2].Text;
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
                // On the 21401003 sheet, data rows run from row 4 to the last row, with captions
                // in row 3. AddLine_TS_CCS21401003 writes the row count, RowCount-4, into cell
                // (2,4), and the first rule here requires that cell. Example: a 7-row sheet checks
                // rows 4 to 6, and its count is 3.
                if ((Int32)sv.Tag == 21401003)
                {
                    for (Int32 i = 4; i <= sv.RowCount - 1; i++)
                    {
                        str = sv.Cells[2,0].Text;  //2	0	1	车船明细信息表	符合条件的车船数量
                        str += " ，不能为空，请核实！";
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
                        // The identifier here must be exactly 13 characters after trimming.
                        taxpayerNo = sv.Cells[i, 2].Text;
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


                        // Column 5 has no rule; every other column from 1 to 13 must be filled.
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
                // On the 21402001 sheet, data rows run from row 8 through RowCount-6, and
                // Hz_21402001 writes totals at RowCount-5. Example: a 15-row sheet checks rows 8
                // and 9. The footer cell at RowCount-4, column 10, must be filled because
                // SaveSheet1 reads it as the vehicle count.
                if ((Int32)sv.Tag == 21402001)
                {
                    for (Int32 i = 8; i <= sv.RowCount - 6; i++)
                    {
                        str = sv.Cells[sv.RowCount-4,0].Text;   //sv.Rows.Count-4	0	附表二	车船税生欠情况报告（明细）	“合计”行次
                        str += " ，不能为空，请核实！";
                        if (sv.Cells[sv.RowCount - 4, 10].Text == "" || sv.Cells[sv.RowCount - 4, 10].Text==null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", str);
                            return false;
                        }

                        // Columns 1 to 33 are all required with no exceptions. SaveSheet1 also
                        // reads columns 34 to 48, which have no rule here.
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
            // Reached when formula checking is off, when the tag matches no branch, or when every
            // rule held.
            return true;
        }

        /// <summary>
        /// Runs in three phases: visiting every sheet, validating the loaded ones, then saving
        /// every sheet by tag. A failed validation activates the offending sheet and returns before
        /// anything is saved and before the operation log is written. Exceptions from any phase
        /// reach the outer catch.
        /// </summary>
        private void Save_SB_All()
        {
            // The progress form of the first phase is updated and closed but never shown; only the
            // form of the save phase is shown.
            frmProgress pro = new frmProgress();
            try
            {
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";

                Int32 k;
                // Phase one clicks each tab and makes its sheet active, so that the tab-click and
                // active-sheet-changed handlers run once for every sheet before validation.
                // pubXMLFileLst is indexed by position here, so it needs at least as many entries
                // as there are sheets.
                for (k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    // Integer progress: with 4 sheets it shows 0, 25, 50 and 75 and never reaches
                    // 100.
                    pro.ProValue = (k * 100) / this.fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[k].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[k];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        // A failure on one sheet is only logged, so the other sheets are still
                        // visited.
                        Log.Error(e);
                    }
                }

                pro.Close();

                // Phase two matches each sheet to its file entry by BW equal to the Tag. A sheet
                // with no matching entry makes FirstOrDefault return null, and the IsLoadData read
                // then throws into the outer catch. Sheets that are not loaded are skipped, not
                // validated.
                for (k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    TS_XMLFileInfoEx file = pubXMLFileLst.FirstOrDefault(f => f.TS_BB_BXX.BW == int.Parse(this.fpSpread1.Sheets[k].Tag.ToString()));
                    if (!file.IsLoadData) 
                    {
                        continue; 
                    }
                    // A passing sheet falls through to the next; the first failing sheet becomes
                    // active so that the user sees the cell named in the warning.
                    if (this.Check_Data(this.fpSpread1.Sheets[k]))
                    {
                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[k];
                        return;
                    }
                }



                // Phase three saves every sheet, including those skipped in validation because
                // they were not loaded. Tags without a SaveSheet method only get their editing
                // flag cleared.
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                ((Form)pro).Show();
                for (k = 0; k < this.fpSpread1.Sheets.Count; k++)
                {
                    pro.ProValue = (k * 100) / this.fpSpread1.Sheets.Count;
                    // The progress text here uses SheetName, whereas phase one used the BJC of the
                    // file entry.
                    pro.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[k].SheetName);
                    // （付：代征、代收情况及月末申报明细表）
                    if ((Int32)this.fpSpread1.Sheets[k].Tag == 21402001)
                    {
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

                    // The editing flag for the tag is cleared only after that sheet's save call
                    // returns; an exception leaves the flags of this sheet and of later sheets
                    // unchanged.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, int.Parse(this.fpSpread1.Sheets[k].Tag.ToString()), false);
                }
                pro.Close();
                // Brings this form back to the front after the progress form closes, before the
                // success message.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Closes whichever progress form is current, logs the exception and then warns the
                // user. Sheets saved before the exception are not rolled back here, because each
                // one was written by its own calls.
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("1");
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            #region 记录操作日志

            // Runs after success and after a caught exception, but not after the early return on
            // failed validation.
            new PublicInfo().AddOprLog("地税信息采集-车船税-全部保存数据");

            #endregion
        }

        /// <summary>
        /// Saves the 21402001 sheet. It writes one detail record per data row, one main-table
        /// record, and the enabled state of the declare button.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int i_BDH;          //本表单的表单号
            i_BDH = (int)sheet.Tag;
            string BBZT = null;
            // BBZT holds the year string that DisplayBBZT shows once the save finishes.
            BBZT = TS_SB_Date.YearString;

             // The header record is keyed on G3_djxh, form number and period strSQ. When none
             // exists, one is added and then read back to obtain the BXH assigned on insert. If
             // that re-read still finds nothing, the method ends without saving.
             TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            if (model == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21402001, SSSQ = strSQ, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            }
            if (model != null)
            {
                // SFGSJY is refreshed from the formula flag of the form number on every save,
                // including just after the record was created with the same value.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CCS_21402001> lstModel = new List<TS_CCS_21402001>();
                for (int i = 1; i <= sheet.RowCount - 13; i++)
                {
                    TS_CCS_21402001 model2 = new TS_CCS_21402001() ;
                    // Coded columns (2, 12, 14, 15, 20, 21 and 22) are read from Value through
                    // Convert.ToString, which yields an empty string for a null Value. Amount
                    // columns are parsed from Text by GetDecimalFromCellText, and all other
                    // columns keep their Text.
                    model2 = new TS_CCS_21402001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        mc = sheet.Cells[i + 7, 1].Text,                 
                        sfzjlx = Convert.ToString(sheet.Cells[i+7, 2].Value).Trim(),
                        sfzjhm = sheet.Cells[i+7, 3].Text,
                        bxdh = sheet.Cells[i + 7,4].Text,
                        bxqq = sheet.Cells[i + 7,5].Text,
                        bxqz = sheet.Cells[i + 7,6].Text,
                        qdrq = sheet.Cells[i + 7,7].Text,
                        hphm = sheet.Cells[i + 7,8].Text,
                        clsbh = sheet.Cells[i + 7,9].Text,
                        fdjhm = sheet.Cells[i + 7,10].Text,
                        ppxh = sheet.Cells[i + 7,11].Text,
                        jdczl = Convert.ToString(sheet.Cells[i + 7,12].Value).Trim(),
                        djrq = sheet.Cells[i + 7,13].Text,
                        syxz = Convert.ToString(sheet.Cells[i + 7,14].Value).Trim(),
                        rlzl = Convert.ToString(sheet.Cells[i + 7,15].Value).Trim(),
                        pql = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,16].Text),
                        hdzk = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text),
                        zbzl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 18].Text),
                        // the columns the loader puts them back in (LoadCCS21402001), the bureau check's marks (46-48) too
                        ssnd = sheet.Cells[i + 7, 19].Text,
                        zspm = Convert.ToString(sheet.Cells[i + 7, 20].Value).Trim(),
                        zszm = Convert.ToString(sheet.Cells[i + 7, 21].Value).Trim(),
                        jsdw = Convert.ToString(sheet.Cells[i + 7, 22].Value).Trim(),
                        jsdwsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 23].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 24].Text),
                        nynyf = sheet.Cells[i + 7, 25].Text,
                        nynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 26].Text),
                        bnjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 27].Text),
                        jmzmh = sheet.Cells[i + 7, 28].Text,
                        jmxzdm = sheet.Cells[i + 7, 29].Text,
                        bnjmse1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 30].Text),
                        jmzmh1 = sheet.Cells[i + 7, 31].Text,
                        jmxzdm1 = sheet.Cells[i + 7, 32].Text,
                        wszh = sheet.Cells[i + 7, 33].Text,
                        kjswjg = sheet.Cells[i + 7, 34].Text,
                        jjxx = sheet.Cells[i + 7, 35].Text,
                        dnynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 36].Text),
                        wnbjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 37].Text),
                        bjskssq = sheet.Cells[i + 7, 38].Text,
                        bjskssz = sheet.Cells[i + 7, 39].Text,
                        znj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 40].Text),
                        znjssq = sheet.Cells[i + 7, 41].Text,
                        znjssz = sheet.Cells[i + 7, 42].Text,
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 43].Text),
                        bdknsrsbh = sheet.Cells[i + 7, 44].Text,
                        gj = sheet.Cells[i + 7, 45].Text,
                        djxh = sheet.Cells[i + 7, 46].Text,
                        dm = sheet.Cells[i + 7, 47].Text,
                        yy = sheet.Cells[i + 7, 48].Text
                    };
                    fpSpread1.StopCellEditing();
                    // Recomputes the footer totals once per data row, and on fpSpread1.ActiveSheet
                    // rather than on the sheet argument, so the totals land on whichever sheet is
                    // active at that moment.
                    Hz_21402001();
                    lstModel.Add(model2);
                }

              
                //单位信息表（主表）
                List<TS_DSSBB_MAIN> lstModelMAIN = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model3 = new TS_DSSBB_MAIN();
                // There is a single main-table record with lc 1. The taxpayer name, contact,
                // contact details and address come from the header cells (3,3), (4,3), (4,11) and
                // (3,11), and tbrq is today's date as yyyyMMdd.
                model3 = new TS_DSSBB_MAIN()
                    {
                        bxh = model.BXH,
                        lc = 1,
                        bdh=21402001,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(), //纳税人识别号
                        nsrmc = sheet.Cells[3,3].Text,                   //纳税人名称
                        xmdm = "",                                      //项目代码
                        xmmc = "",
                        sqq = sq_q,                  //税款所属期起
                        sqz = sq_z,
                        tbrq = System.DateTime.Now.ToString("yyyyMMdd"),//填表日期                        
                        nsrlb = "",           //纳税人类别
                        zclx = "",                                    //注册类型
                        hy = "",                                      //行业
                        sfzjlx = "",                  //证件类型
                        sfzjmc = "",
                        sfzjhm = "",
                        lxr = sheet.Cells[4,3].Text,                //联系人
                        lxfs = sheet.Cells[4,11].Text, //联系方式
                        nsrdz = sheet.Cells[3,11].Text,               //纳税人地址
                        xmdz = "",                                       //项目地址
                        yzbm = "",                                    //邮政编码
                        khyh ="",                                      //开户银行
                        yhzh = "",                                    //银行账号
                        zgbm = "",                                      //主管部门
                        sfqswp = "",                                    //是否取税务登记表
                        ksmj = Convert.ToDecimal(0),
                        zyczmj = Convert.ToDecimal(0),
                        ysmj = Convert.ToDecimal(0),
                        ptysmj = Convert.ToDecimal(0),
                        fptysmj = Convert.ToDecimal(0),
                        qtysmj = Convert.ToDecimal(0),
                        sbclsl = Convert.ToInt32(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 4, 10].Text)), // 代收代缴车辆总数, shown again by LoadCCS21402001
                        sbcbsl = Convert.ToInt32(0),
                        sgsl = Convert.ToDecimal(0),
                        sgjk = Convert.ToDecimal(0),
                        qccjlx = Convert.ToDecimal(0),
                        yslxzj = Convert.ToDecimal(0),
                        bsqr = "",                                      //办税人签字
                        sqr = "",                                       //申请人签字
                        bsqrdz = "",
                        smr = "",
                        bsry = "",
                        cwfzr = "",
                        fddbr = "",
                        fddbrlxdh = "",
                        dlr = "",                                       //代理人
                        dlrsfzh = "",                                  //代理人 身份证号码
                        dlrdz = "",
                        jbr = "",
                        jbrlxdh = "",
                        dlrgz = "",
                        slr = "",
                        slrq = "",
                        sljg = "",
                        bz = ""      //备注
                        };
                // The main record is written before the detail records. Both calls are keyed on
                // the same BXH and each passes its whole list in one call.
                fpSpread1.StopCellEditing();
                lstModelMAIN.Add(model3);

                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, lstModelMAIN);
                BLLInstance.CreateTS_CCS_21402001().DeleteAddTran(model.BXH, lstModel);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税代收代缴报告表-保存数据");
                // Example for the declare button: rows with dm values 00 and 00 enable it, 00 and
                // 01 disable it, and rows with all dm empty also disable it, since at least one 00
                // is required.
                FpSOperater.DisplayBBZT(fpSpread1, BBZT);
                // as LoadCCS21402001 does: 申报 once the saved lines went through 检测 with no error line (dm 01)
                tsbDeclare.Enabled = lstModel.Any(m => m.dm == "00") && !lstModel.Any(m => m.dm == "01");
            }
        }

        /// <summary>
        /// Saves the 21401001 sheet the same way as SaveSheet1. It also pulls the vehicle and
        /// vessel counts from the main records of the 21401002 and 21401003 headers for the same
        /// period.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int i_BDH;          //本表单的表单号
            i_BDH = (int)sheet.Tag;
            string BBZT = null;
            BBZT = TS_SB_Date.YearString;

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            if (model == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21401001, SSSQ = strSQ, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CCS_21401001> lstModel = new List<TS_CCS_21401001>();
                for (int i = 1; i <= sheet.RowCount - 15; i++)
                {
                    // ls_zszm is a form-level field reused as scratch; an empty column 4 is stored
                    // as "0", otherwise the cell's Value is trimmed.
                    ls_zszm = sheet.Cells[i + 7, 4].Text;
                    if (ls_zszm == "")
                    {
                        ls_zszm = "0";
                    }
                    else
                    {
                        ls_zszm = sheet.Cells[i + 7, 4].Value.ToString().Trim();
                    }
                    TS_CCS_21401001 model2 = new TS_CCS_21401001();
                    model2 = new TS_CCS_21401001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        hphm = sheet.Cells[i + 7,1].Text,
                        ccsbh = sheet.Cells[i + 7,2].Text,
                        zspm = sheet.Cells[i + 7,3].Value.ToString().Trim(),
                        zszm = ls_zszm,
                        jsdw = sheet.Cells[i + 7,5].Value.ToString().Trim(),
                        jsdwsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,6].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,7].Text),
                        nynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 8].Text),
                        njmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 9].Text),
                        jmxzdm = sheet.Cells[i + 7, 10].Text,
                        jmzmh = sheet.Cells[i + 7, 11].Text,
                        njmse1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 12].Text),
                        jmxzdm1 = sheet.Cells[i + 7, 13].Text,
                        jmzmh1 = sheet.Cells[i + 7, 14].Text,
                        dnynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 15].Text),
                        bnyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 16].Text),
                        bnybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstModel.Add(model2);
                }

                // Reading the 21401002 and 21401003 headers also sets tsbFormula from their
                // SFGSJY, and the 21401003 record is read last, so its flag wins when both exist.
                // li_cl and li_cb are form fields, so when a header or its main record is missing
                // they keep whatever value they last held.
                TS_BB_BSY model4 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
                if (model4 != null)
                {
                    if (model4.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_DSSBB_MAIN> list =BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model4.BXH);
                    if (list.Count > 0 )
                    {
                        // The vehicle count is taken from sbclsl of the first main record of
                        // 21401002; only the first entry is used.
                        li_cl = System.Convert.ToInt32(list[0].sbclsl.ToString());
                    }
                }
                TS_BB_BSY model5 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
                if (model5 != null)
                {
                    if (model5.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_DSSBB_MAIN> list = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model5.BXH);
                    if (list.Count > 0)
                    {
                        li_cb = System.Convert.ToInt32(list[0].sbcbsl.ToString());
                    }
                }
                //单位信息表（主表）
                List<TS_DSSBB_MAIN> lstModelMAIN = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model3 = new TS_DSSBB_MAIN();
                // xmdm is fixed at "2". Certificate type and name both come from cell (3,11): the
                // code from its Value and the shown name from its Text.
                model3 = new TS_DSSBB_MAIN()
               {
                   bxh = model.BXH,
                   lc = 1,                                        //排序（填1）
                   bdh = 21401001,                                //表单号
                   glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(), //管理码
                   nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),  //纳税人识别号
                   nsrmc = sheet.Cells[3, 3].Text,                 //纳税人名称
                   xmdm = "2",                                      //项目代码
                   xmmc = "",                                       //项目名称
                   sqq = sq_q,   //税款所属期起
                   sqz = sq_z,   //税款所属期止
                   tbrq = System.DateTime.Now.ToString("yyyyMMdd"),//填表日期                      
                   nsrlb = "",            //纳税人类别
                   zclx = "",                                     //注册类型
                   hy = "",                                       //行业
                   sfzjlx = sheet.Cells[3, 11].Value.ToString().Trim(),                  //证件类型
                   sfzjmc = sheet.Cells[3, 11].Text,
                   sfzjhm = sheet.Cells[4, 3].Text,
                   lxr = sheet.Cells[5, 3].Text,                //联系人
                   lxfs = sheet.Cells[5, 11].Text, //联系方式
                   nsrdz = sheet.Cells[4, 11].Text,                 //纳税人地址
                   xmdz = "",                                       //项目地址
                   yzbm = "",                                     //邮政编码
                   khyh = "",                                       //开户银行
                   yhzh = "",                                     //银行账号
                   zgbm = "",                                       //主管部门
                   sfqswp = "",                                     //是否取税务登记表
                   ksmj = Convert.ToDecimal(0),
                   zyczmj = Convert.ToDecimal(0),
                   ysmj = Convert.ToDecimal(0),
                   ptysmj = Convert.ToDecimal(0),
                   fptysmj = Convert.ToDecimal(0),
                   qtysmj = Convert.ToDecimal(0),
                   sbclsl = li_cl,
                   sbcbsl = li_cb,
                   sgsl = Convert.ToDecimal(0),
                   sgjk = Convert.ToDecimal(0),
                   qccjlx = Convert.ToDecimal(0),
                   yslxzj = Convert.ToDecimal(0),
                   bsqr = "",                                      //办税人签字
                   sqr = "",                                       //申请人签字
                   bsqrdz = "",
                   smr = "",
                   bsry = "",
                   cwfzr = "",
                   fddbr = "",
                   fddbrlxdh = "",
                   dlr =sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 8].Text,                                    //代理人
                   dlrsfzh =  sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 16].Text,                              //代理人 身份证号码
                   dlrdz = "",
                   jbr = "",
                   jbrlxdh = "",
                   dlrgz = "",
                   slr = "",
                   slrq = "",
                   sljg = "",
                   bz = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text   //备注
                };
                fpSpread1.StopCellEditing();
                lstModelMAIN.Add(model3);

                // The main record is written before the detail records; both are keyed on the BXH
                // of this sheet's header.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH,lstModelMAIN);
                BLLInstance.CreateTS_CCS_21401001().DeleteAddTran(model.BXH, lstModel);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税纳税申报表-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, BBZT);
            }
        }

        /// <summary>
        /// Adds rows to the active sheet for saved 21401001 records of period
        /// TS_SB_Date.MonthString. It counts how many saved records have a plate match in the
        /// 21401002 list (by hphm) and in the 21401003 list (by cbdjh), then adds that count minus
        /// one.
        /// </summary>
        private void AddLine_TS_CCS21401001_tq()
        {
            string ls_year = TS_SB_Date.MonthString;
            int iRowCount = 0;
            string hphm = "";

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401001)
                {
                    // Rows go to the active sheet even though the test above found the 21401001
                    // sheet by index i, so the active sheet should be that sheet.
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.ActiveSheet;
                    TS_BB_BSY modelBxh = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401001, ls_year);
                    if (modelBxh != null)
                    {
                        IList<TS_CCS_21401001> List = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + modelBxh.BXH);
                        if (List.Count > 0)
                        {
                            // This loop visits every record of the list, and each one is
                            // checked against the other two tables.
                            for (int j = 0; j < List.Count; j++)
                            {
                                hphm = List[j].hphm.ToString();
                                TS_BB_BSY modelBxh_t1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401002, ls_year);
                                // The 21401002 and 21401003 queries filter only on plate text, not
                                // on BXH, so matches from any period are counted. SqlText doubles
                                // quotes before the text is placed into the filter.
                                IList<TS_CCS_21401002> List_t1 = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("hphm='" + SqlText(hphm) + "'");
                                if (List_t1.Count > 0)
                                {
                                    iRowCount = iRowCount + 1;
                                }
                                TS_BB_BSY modelBxh_t2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401003, ls_year);
                                IList<TS_CCS_21401003> List_t2 = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("cbdjh= '" + SqlText(hphm) + "'");
                                if (List_t2.Count > 0)
                                {
                                    iRowCount = iRowCount + 1;
                                }
                            }
                            // Example: 3 saved records that each match in one table give 3
                            // matches, so 2 rows are added. With no matches the count becomes -1
                            // and no row is added.
                            iRowCount = iRowCount - 1;
                            for (int k = 0; k < iRowCount; k++)
                            {
                                // Each pass inserts before the footer of 8 rows and labels column
                                // 0 with RowCount-15. Example: a 16-row sheet grows to 17, and the
                                // row at index 9 is labelled 2.
                                sheetview.AddRows(sheetview.RowCount - 8, 1);
                                sheetview.CopyRange(sheetview.RowCount - 8, 0, sheetview.RowCount - 9, 0, 1, sheetview.ColumnCount, false);
                                sheetview.Cells[sheetview.RowCount - 8, 0].Text = (sheetview.RowCount - 15).ToString();
                            }
                            // Only the row at RowCount-8 is blanked after the loop, and this
                            // happens even when no row was added.
                            for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                            {
                                sheetview.Cells[sheetview.RowCount - 8, j + 1].Text = " ";
                            }
                            // Stops after the first 21401001 sheet that has saved records.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 总表中添加行   每增加一行重新排序
        /// </summary>
        private void AddLine_TS_CCS21401002()
        {
            // Inserts one row before the last row of the first 21401002 sheet. The range copy runs
            // between the inserted row and the row below it, across all columns with formatting.
            // Columns 1 onward of the last row are then set to a single space, leaving column 0 to
            // the renumbering below.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401002)
                {
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.Sheets[i];
                    sheetview.AddRows(sheetview.RowCount - 1, 1);
                    sheetview.CopyRange(sheetview.RowCount - 1, 0, sheetview.RowCount - 2, 0, 1, sheetview.ColumnCount, false);
                    for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                    {
                        sheetview.Cells[sheetview.RowCount - 1, j + 1].Text = " ";
                    }
                    break;
                }
            }
            // Renumbering uses the active sheet, which tsbAddLine_Click guarantees is the 21401002
            // sheet. Example: a 6-row sheet labels rows 3 to 5 as 1 to 3 and writes 3 into cell
            // (1,3).
            for (int i = 1; i < this.fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = i.ToString();
            }
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = (this.fpSpread1.ActiveSheet.RowCount - 3).ToString();
        }

        /// <summary>
        /// Any exception from ExcelDownload is shown with its message, including the one thrown for
        /// an unsupported tag.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// An import failure shows a fixed warning with no exception detail.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// Commits the current edit first so that the copied row carries the latest values; tags
        /// not listed here add nothing.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21401001)
            {
                AddLine_TS_CCS21401001();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21401002)
            {
                AddLine_TS_CCS21401002();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21401003)
            {
                AddLine_TS_CCS21401003();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21402001)
            {
                AddLine_TS_CCS21402001();
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The form and the full-screen button are handed to the shared FullUnFull helper.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        /// <summary>
        /// For each bound row the item is read as TS_SB_SBReport. A row bound to another type gives
        /// null, and reading TS_BB_BXX then throws. Each row shows its table as BJC(BSM), a tick
        /// when the table is required, and a tick or a red cross for its saved state.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport m = this.dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                //显示表别
                this.dgvBXX.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", m.TS_BB_BXX.BJC, m.TS_BB_BXX.BSM);
                if (m.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (m.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    // Only the unsaved branch sets the foreground colour.
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same handler as the full-screen toolbar button.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Totals columns 8, 9, 12, 15, 16 and 17 over rows 8 to RowCount-8 of the active sheet and
        /// writes them into the totals row at RowCount-7.
        /// </summary>
        private void Hz_21401001()
        {
            decimal dec1 = 0.00M;
            decimal dec2 = 0.00M;

            decimal dec3 = 0.00M;
            decimal dec4 = 0.00M;
            decimal dec5 = 0.00M;
            decimal dec6 = 0.00M;
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            // Example: with 17 rows, rows 8 and 9 are summed; column 8 holding "1.00" and "2.5"
            // gives 3.50, because decimal addition keeps the larger scale, and ToString writes it
            // with that scale.
            for (int i = 8; i <= (sheet.RowCount - 8); i++)
            {
                // (8)    1.车辆台数
                dec1 = dec1 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text);
                // (9)   2.车辆纳税人数
                dec2 = dec2 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text);

                // (12)   I．税务机关：（6）计I税金额
                dec3 = dec3 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text);
                // (15)   税款减免(退税)金额
                dec4 = dec4 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text);
                // (16)	   其中：实补（退）税款额
                dec5 = dec5 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text);
                // (17)	   代扣税款金额
                dec6 = dec6 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text);
            }
            //(8)    1.车辆台数
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 8].Text = (dec1).ToString();
            //(9)   2.车辆纳税人数
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 9].Text = (dec2).ToString();
            // (12)   (6)计I税金额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 12].Text = (dec3).ToString();
            // (15)   税款减免(退税)金额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 15].Text = (dec4).ToString();
            // (16)	   其中：实补（退）税款额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 16].Text = (dec5).ToString();
            // (17)	   代扣税款金额
            fpSpread1.ActiveSheet.Cells[sheet.RowCount - 7, 17].Text = (dec6).ToString();
        }

        /// <summary>
        /// Totals columns 26, 27, 36, 37, 40 and 43 over rows 8 to RowCount-6 of the active sheet
        /// into RowCount-5. In SaveSheet1 these columns become nynse, bnjmse, dnynse, wnbjse, znj
        /// and hj. Unlike Hz_21401001 it does not commit the current edit itself, and SaveSheet1
        /// does that before calling it.
        /// </summary>
        private void Hz_21402001()
        {
            decimal dec1 = 0.00M;
            decimal dec2 = 0.00M;
            decimal dec3 = 0.00M;
            decimal dec4 = 0.00M;
            decimal dec5 = 0.00M;
            decimal dec6 = 0.00M;
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;

            // Example: with 15 rows, rows 8 and 9 are summed and the totals go to row 10.
            for (int i = 8; i <= (sheet.RowCount - 6 ); i++)
            {
                // (9-8)    纳税人数
                dec1 = dec1 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text);
                // (10-9)   其中：本年度在金融机构开户的同一
                dec2 = dec2 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text);
                // (16-15)   公款补税(退税)金额
                dec3 = dec3 +TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text);
                // (2. 税务)	银行账号
                dec4 = dec4 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text);
                // (2. 税务)	发放工资的文号
                dec5 = dec5 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text);
                // (2. 税务)	金额
                dec6 = dec6 + TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text);
            }
            // 合计
            sheet.Cells[sheet.RowCount-5, 26].Text = (dec1).ToString();
            sheet.Cells[sheet.RowCount - 5, 27].Text = (dec2).ToString();
            sheet.Cells[sheet.RowCount - 5, 36].Text = (dec3).ToString();
            sheet.Cells[sheet.RowCount - 5, 37].Text = (dec4).ToString();
            sheet.Cells[sheet.RowCount - 5, 40].Text = (dec5).ToString();
            sheet.Cells[sheet.RowCount - 5, 43].Text = (dec6).ToString();
        }

        /// <summary>
        /// Inserts a row above the 8-row footer of every 21401001 sheet, with no break after the
        /// first one. After the insert RowCount has grown by one, so RowCount-9 is the inserted row
        /// and RowCount-8 the row below it. Example: a 16-row sheet inserts at 8, becomes 17 rows,
        /// and RowCount-8 is row 9.
        /// </summary>
        private void AddLine_TS_CCS21401002_tj()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    sheet.AddRows(sheet.RowCount - 8, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 8, 0, sheet.RowCount - 9, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        // The loop index j writes column j+1, so columns 9 and 13 of the row at
                        // RowCount-8 get "0.00" and the other columns get an empty string.
                        if (j == 8 || j == 12)
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "";
                        }
                    }
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Inserts one row before the last row of the first 21401003 sheet. It sets columns 1
        /// onward of the last row to a single space, then renumbers the active sheet and refreshes
        /// its row count.
        /// </summary>
        private void AddLine_TS_CCS21401003()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21401003)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    sheet.AddRows(sheet.RowCount - 1, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        sheet.Cells[sheet.RowCount - 1, j + 1].Text = " ";
                    }

                    break;
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 3; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 3, 0].Text = i.ToString();
            }

            fpSpread1.ActiveSheet.Cells[2, 4].Text = (fpSpread1.ActiveSheet.RowCount - 4).ToString();  //动态更新计税标志
        }

        /// <summary>
        /// Same steps as AddLine_TS_CCS21401002_tj: it adds a row above the footer of every
        /// 21401001 sheet, writes "0.00" into columns 9 and 13, and renumbers the active sheet from
        /// row 8.
        /// </summary>
        private void AddLine_TS_CCS21401003_tj()
        {
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    sheet.AddRows(sheet.RowCount - 8, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 8, 0, sheet.RowCount - 9, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        if (j == 8 || j == 12)
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "0.00";
                        }
                        else
                        {
                            sheet.Cells[sheet.RowCount - 8, j + 1].Text = "";
                        }
                    }
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Inserts before the 6-row footer of the first 21402001 sheet. RowCount-6 is then the row
        /// below the inserted one, and columns 1 onward of that row are set to a single space.
        /// </summary>
        private void AddLine_TS_CCS21402001()
        {

            //如果有多个21402001sheet表格的情况下
            //暂时只考虑一个21402001
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21402001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    sheet.AddRows(sheet.RowCount - 6, 1);

                    ////复制行
                    sheet.CopyRange(sheet.RowCount - 6, 0, sheet.RowCount - 7, 0, 1, sheet.ColumnCount, false);

                    ////新增的行中的所有单元格赋初始值 除了序号那列
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        sheet.Cells[sheet.RowCount - 6, j + 1].Text = " ";
                    }

                    break;
                }
            }

            //序号重排
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 12; i++)
            {
                //不包含计算行
                fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }

        /// <summary> 转义查询条件中的文本值 </summary>
        private static string SqlText(string value)
        {
            // Null becomes an empty string, and each single quote is doubled so that the value
            // stays inside the quoted filter; A'1 becomes A''1.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Tags 911, 912 and 913 each set the dialog title and default file name, and any other tag
        /// throws before the dialog opens. The file always receives the bytes of one fixed string
        /// in the system default ANSI encoding, whatever the tag.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] bt = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 911:
                    d.Title = d.FileName = "财务报表-小企业-利润表";
                    break;
                case 912:
                    d.Title = d.FileName = "财务报表-小企业-现金流量表";
                    break;
                case 913:
                    d.Title = d.FileName = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (d.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file at the chosen path.
                FileStream f = new FileStream(d.FileName, FileMode.Create, FileAccess.Write);
                f.Write(bt, 0, bt.Length);
                f.Close();
            }
        }

        /// <summary>
        /// 添加行   每增加一行重新排序
        /// </summary>
        private void AddLine_TS_CCS21401001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.Sheets[i];
                    sheetview.AddRows(sheetview.RowCount - 8, 1);
                    sheetview.CopyRange(sheetview.RowCount - 8, 0, sheetview.RowCount - 9, 0, 1, sheetview.ColumnCount, false);
                    for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                    {
                        sheetview.Cells[sheetview.RowCount - 8, j + 1].Text = " ";
                    }
                    break;
                }
            }
            // Renumbers rows 8 to RowCount-8 of the active sheet; tsbAddLine_Click calls this only
            // when that sheet is the 21401001 sheet. Example: 18 rows gives labels 1 to 3 on rows
            // 8 to 10.
            for (int i = 1; i < this.fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// 导入代扣代缴明细时在表尾 6 行之上追加一行（序号由导入写入，不重排）
        /// </summary>
        private void AddLine_TS_CCS21402001_dkdj()
        {
            // Only the first 21402001 sheet is extended. Column 0 is never written, so the caller
            // must set it, and no footer totals are recomputed.
            for (int k = 0; k < fpSpread1.Sheets.Count; k++)
            {
                if ((int)fpSpread1.Sheets[k].Tag == 21402001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[k];
                    sheet.AddRows(sheet.RowCount - 6, 1);
                    sheet.CopyRange(sheet.RowCount - 6, 0, sheet.RowCount - 7, 0, 1, sheet.ColumnCount, false);
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        sheet.Cells[sheet.RowCount - 6, j + 1].Text = " ";
                    }
                    break;
                }
            }
        }
    }
}
