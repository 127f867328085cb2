/*
 * Checks the rows of a declaration sheet before it is accepted. The checks run only while the
 * tsbFormula button is checked. The sheet's Tag picks one of five rule sets. Each set walks the
 * data rows from index 7 and requires certain cells to be filled. It also cross-checks relief
 * amounts against the tax amount columns, and two of the sets look up matching records through a
 * business-layer object from the factory. The first failure shows a warning naming the row and the
 * column's header text, then returns false. Otherwise the method returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Ionic.Zip;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// frmTS_TDSY 的摘要说明。
    /// </summary>
    public partial class frmTS_TDSY :  System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        //数据检查
        private bool Check_Data(SheetView sv)
        {
            // Scratch values shared by every branch: name holds a column header read from the
            // title row, and strMsg holds the warning built from it before each test. strValue and
            // strValue2 hold cell contents being compared, and the decimals hold parsed amounts.
            string strMsg;
            string name;
            string strValue;
            string strValue2;
            decimal dec_jmse = 0, jzbl = 0, sl = 0;
            // Ends any cell edit in progress before the cells are read, so the cell the user is
            // still typing into is checked with its committed content.
            this.fpSpread1.StopCellEditing();
            //首先检查录入数据

            string strSyp = this.Get_xmlcode("zys_zspm_cj");
            // These three code strings are fetched once and used only in the 20703002 and 20703003
            // branches. There they are searched with IndexOf, so a code counts as listed when it
            // appears anywhere inside the string, not only as a whole entry.
            string strYkjk = this.Get_xmlcode("zys_zspm_ykjk");
            string strCj = this.Get_xmlcode("zys_zszm_cj");

            //2012-6-20 验证录入数据
            if (tsbFormula.Checked == true)
            {
               //20701001 为土地使用税（适用城镇土地使用税税目税额表）
                if (Convert.ToInt32(sv.Tag) == 20701001)
                {
                    //行数从7行开始
                    //20151201 修改
                    for (int intNum1 = 7; intNum1 <= sv.RowCount - 7; intNum1++)
                    {
                        //第5行为列名称标题行
                        name = sv.Cells[4, 1].Text;
                        // The row label shown to the user comes from column 0 of the row being
                        // checked, and the column name comes from row 4, the header row of this
                        // layout. The message is built before the test so it is ready if the cell
                        // is empty.
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //征收品目
                        if (sv.Cells[intNum1, 1].Text == "" || sv.Cells[intNum1, 1].Text == null)//zspm_dm
                        {
                            // Validation stops at the first failing cell, so only one warning is
                            // shown per call.
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                       // 征收品目代码 101070304（城镇土地使用税）:实际经营占地面积（平方米）
                        name = sv.Cells[4, 6].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // The cell's Value, not its Text, is compared with the product code. The
                        // decision therefore goes by the stored value and not by the displayed
                        // text.
                        strValue = ((Object)sv.Cells[intNum1, 1].Value).ToString().Trim();


                        //实际经营占地面积（平方米）
                        if (strValue == "101070304")
                        {
                            // Column 6 is required only for rows whose product code in column 1 is
                            // exactly 101070304. Other rows may leave it blank.
                            if (sv.Cells[intNum1, 6].Text == "" || sv.Cells[intNum1, 6].Text == null)//jmsz
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }
                        name = sv.Cells[4, 8].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 8 is required on every data row of this sheet, whatever the
                        // product code.
                        if (sv.Cells[intNum1, 8].Text == "" || sv.Cells[intNum1, 8].Text == null)//dqsl
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[4, 10].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 10 is required on every row. It is also the amount that the
                        // relief in column 12 is compared against further down.
                        if (sv.Cells[intNum1, 10].Text == "" || sv.Cells[intNum1, 10].Text == null)//ybtse
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[4, 14].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";

                        //判断减免税额不能为空
                        //检查减免性质与减免税额及减征比率同时存在与否（同时存在，或者都为空值,也不可为0[否则减免税额应纳税额不相等]）

                        dec_jmse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 12].Text);
                        // The relief amount comes from column 12, the rate from column 11 and the
                        // relief code from column 14, which is trimmed so blanks-only text counts
                        // as empty.
                        jzbl = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 11].Text);
                        strValue2 = sv.Cells[intNum1, 14].Text.Trim();
                        if (strValue2 == null)
                        {
                            strValue2 = "";
                        }
                        // All-or-nothing rule: if any one of code, amount or rate is present, all
                        // three must be. For example, amount 50, rate 0 and code filled passes the
                        // first two tests and is rejected at the rate check. A row with none of
                        // them skips this block.
                        if (strValue2 != "" || dec_jmse > 0 || jzbl > 0)
                        {
                            if (strValue2 == "")
                            {
                                name = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + "减免性质代码" + " ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", name);
                                return false;
                            }
                            // An amount of zero is treated as missing here, because the block was
                            // entered through the code or the rate.
                            if (dec_jmse == 0)
                            {
                                name = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + "本期减免税额" + " ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", name);
                                return false;
                            }
                            // Same for the rate: zero counts as missing once any of the three
                            // relief fields is filled.
                            if (jzbl == 0)
                            {
                                name = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + "减征比例" + " ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", name);
                                return false;
                            }

                            // The relief amount may not exceed the amount in column 10. For
                            // example, relief 120 against 100 is rejected, while 100 against 100
                            // passes.
                            if (dec_jmse > TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 10].Text))
                            {
                                name = "第" + sv.Cells[intNum1, 0].Text + "行,"+"减免税额不能大于本期应纳税额，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", name);
                                return false;
                            }
                        }                       
                    }                   
                }
                //土地增值税
                if (Convert.ToInt32(sv.Tag) == 20702001)
                {
                    //行数从7行开始
                    //20151201 修改
                    for (int intNum1 = 7; intNum1 <= sv.RowCount - 7; intNum1++)
                    {
                        //第5行为列名称标题行
                        name = sv.Cells[4, 1].Text;
                        // Second layout: the header row is again row 4, and the row label again
                        // comes from column 0.
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //征收品目代码 征收品目

                        if (sv.Cells[intNum1, 1].Text == "" || sv.Cells[intNum1, 1].Text == null)//zspm_dm
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        // The message built here is replaced on the next line, so the column 5
                        // header is what the following check reports.
                        name = sv.Cells[4, 4].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        name = sv.Cells[4, 5].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 5 is required on every row of this layout.
                        if (sv.Cells[intNum1, 5].Text == "" || sv.Cells[intNum1, 5].Text == null)//ysze
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[4, 7].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 7 is required on every row of this layout.
                        if (sv.Cells[intNum1, 7].Text == "" || sv.Cells[intNum1, 7].Text == null)//kcsl
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[4, 11].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 11 must be filled only when column 10 holds a positive amount. A
                        // zero or negative column 10 leaves column 11 optional.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 10].Text) > 0)//ybtse
                        {
                            if (sv.Cells[intNum1, 11].Text == "" || sv.Cells[intNum1, 11].Text == null)//jmse
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }

                        name = sv.Cells[4, 13].Text;
                        // A positive amount in column 11 requires a relief code in column 13.
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //20150930 减免税额大于0必须录入减免性质
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 11].Text) > 0)
                        {
                            if (sv.Cells[intNum1, 13].Text == "" || sv.Cells[intNum1, 13].Text == null)//减免性质
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }

                        name = sv.Cells[4, 11].Text;
                        // Reverse direction of the previous rule: a non-blank code in column 13
                        // requires a non-zero amount in column 11. Together the two rules keep the
                        // code and the amount paired.
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //20150930 减免性质必须录入减免税额
                        if (sv.Cells[intNum1, 13].Text.Trim() != "" & sv.Cells[intNum1, 13].Text != null)//减免性质
                        {

                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 11].Text) == 0)//jmse
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }

                        //判断减免税额校验
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 11].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 8].Text))
                        {
                            // Here the relief amount in column 11 is compared with column 8, not
                            // column 10. For example, 30 against 25 is rejected.
                            name = "第" + sv.Cells[intNum1, 0].Text + "行," + "减免税额不能大于本期应纳税额，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", name);
                            return false;
                        }
                    }
                }

                if (Convert.ToInt32(sv.Tag) == 20703001)
                {
                    // Third layout: headers are read from row 5. The loop bound RowCount - 7
                    // leaves the last six rows unchecked, as in the first two layouts.
                    for (int intNum1 = 7; intNum1 <= sv.RowCount - 7; intNum1++)
                    {
                        //20160317 75列 第一列为行号，使用0起始循环所以为i+1
                        name = sv.Cells[5, 0].Text;
                        // Column 0 holds data in this layout rather than a row number, so the row
                        // label is the zero-based index plus one. For example, index 7 is reported
                        // as row 8.
                        strMsg = "第" + (intNum1 + 1).ToString() + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 0 is required on every row of this layout.
                        if (sv.Cells[intNum1, 0].Text == "" || sv.Cells[intNum1, 0].Text == null)//税源统计代码
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        name = sv.Cells[5, 6].Text;
                        strMsg = "第" + (intNum1 + 1).ToString() + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 6 is required on every row of this layout.
                        if (sv.Cells[intNum1, 6].Text == "" || sv.Cells[intNum1, 6].Text == null)//应纳税额
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[5, 7].Text;
                        strMsg = "第" + (intNum1 + 1).ToString() + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 7 is required on every row of this layout.
                        if (sv.Cells[intNum1, 7].Text == "" || sv.Cells[intNum1, 7].Text == null)//本期减免税额
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        // The amount in column 8 is compared with column 7 below. This differs
                        // from the column pairs used in the other layouts.
                        dec_jmse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 8].Text);//减免税额
                        decimal dec_ynse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 7].Text);//应纳税额

                        // For example, 80 in column 8 against 60 in column 7 is rejected. Equal
                        // values pass.
                        if (dec_jmse > dec_ynse)
                        {
                            name = "第" + (intNum1 + 1).ToString() + "行," + "减免税额不能大于本期应纳税额，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", name);
                            return false;
                        }

                    }
                }


                //城镇土地使用税
                if (Convert.ToInt32(sv.Tag) == 20703002)
                {

                    // This loop runs to RowCount - 2, so only the last row is skipped. For
                    // example, with RowCount 20 it checks indices 7 to 18, while the earlier
                    // layouts stop at 13.
                    for (int intNum1 = 7; intNum1 <= sv.RowCount - 2; intNum1++)
                    {
                        name = sv.Cells[5, 1].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //征收品目代码 征收品目
                        if (sv.Cells[intNum1, 1].Text == "" || sv.Cells[intNum1, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        // The product code from column 1's Value feeds both the record lookup and
                        // the list matches further down.
                        strValue = ((Object)sv.Cells[intNum1, 1].Value).ToString();

                        name = sv.Cells[5, 2].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // An empty column 2 is replaced by the literal text "null". The lookup
                        // below then searches for that text rather than skipping the condition.
                        if (sv.Cells[intNum1, 2].Text == "" || sv.Cells[intNum1, 2].Text == null)
                        {
                            strValue2 = "null";
                        }
                        else
                        {
                            strValue2 = ((Object)sv.Cells[intNum1, 2].Value).ToString();
                        }

                        //增加校验：根据征收品目代码 征收方式代码 是否存在 
                        ITS_SFZRDXXB bll_jmxx = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                        // The filter is assembled as text from the company identifier and the two
                        // codes, with single quotes in the cell values doubled. The row passes
                        // only if at least one record matches.
                        IList<TS_SFZRDXXB> li_jmxx = bll_jmxx.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + strValue.Replace("'", "''") + "' and ZSZM_DM='" + strValue2.Replace("'", "''") +
                            "' and zsdlfs_dm='0' and yxbz='Y' and RDYXQQ>='2016-07-01'");
                        // A null list is treated the same as an empty one: the row is rejected
                        // with the message for column 2.
                        if (li_jmxx != null )
                        {
                            if (li_jmxx.Count < 1)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            } 
                        } else
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                                                  

                        name = sv.Cells[5, 10].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 10 is required for every row that passed the lookup.
                        if (sv.Cells[intNum1, 10].Text == "" || sv.Cells[intNum1, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        //校验 征收品目为岩矿石经选矿的是否录入减免税额
                        if (strSyp.IndexOf(strValue) < 0 && strYkjk.IndexOf(strValue) < 0
                            || strCj.IndexOf(((Object)sv.Cells[intNum1, 2].Value).ToString().Trim()) < 0)
                        {
                            // Because && binds tighter than ||, this branch is taken when the
                            // product code is in neither strSyp nor strYkjk, or when the column 2
                            // value is not in strCj. Then column 15 must be filled. Otherwise the
                            // else branch requires column 9 and the sales checks.
                            name = sv.Cells[5, 15].Text;
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空或者与征收品目不匹配，请核实！";
                            if (sv.Cells[intNum1, 15].Text == "" || sv.Cells[intNum1, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }
                        else
                        {
                            // Rows matched by the code lists must have column 9 filled instead of
                            // column 15.
                            name = sv.Cells[5, 9].Text;
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                            if (sv.Cells[intNum1, 9].Text == "" || sv.Cells[intNum1, 9].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }

                            // A positive quantity in column 11 needs a positive amount in column
                            // 3. For example, 5 against 0 is rejected, and 0 against 0 passes.
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,原矿销售量>0，则 原矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 11].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 3].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }

                            // Same pairing for column 12 and column 4: a positive quantity without
                            // a positive amount is rejected.
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,精矿销售量>0，则 精矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 4].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }
                    }
                }


                //耕地占用税
                if (Convert.ToInt32(sv.Tag) == 20703003)
                {

                    // This layout uses the same loop range and header row as 20703002, checking
                    // every row from index 7 except the last.
                    for (int intNum1 = 7; intNum1 <= sv.RowCount - 2; intNum1++)
                    {
                        name = sv.Cells[5, 1].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //征收品目代码 征收品目
                        if (sv.Cells[intNum1, 1].Text == "" || sv.Cells[intNum1, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        // The product code is read from column 1's Value for the record lookup
                        // below.
                        strValue = ((Object)sv.Cells[intNum1, 1].Value).ToString();
                        //增加校验：根据征收品目代码 征收方式代码 是否存在 
                        name = sv.Cells[5, 2].Text;
                        // Column 2's header is used both for an empty cell and for a failed
                        // lookup, so the message says the value is empty or does not match the
                        // product.
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空或者与征收品目不匹配，请核实！";
                        if (sv.Cells[intNum1, 2].Text == "" || sv.Cells[intNum1, 2].Text == null)
                        {
                            strValue2 = "null";
                        }
                        else
                        {
                            strValue2 = ((Object)sv.Cells[intNum1, 2].Value).ToString();
                        }
                        ITS_SFZRDXXB bll_jmxx = BLLFactory.BLLInstance.CreateTS_SFZRDXXB();
                        // Same registration lookup as in the 20703002 branch: an empty column 2
                        // becomes "null", quotes are doubled, and the row must match at least one
                        // record.
                        IList<TS_SFZRDXXB> li_jmxx = bll_jmxx.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + strValue.Replace("'", "''") + "' and ZSZM_DM='" + strValue2.Replace("'", "''") +
                            "' and zsdlfs_dm='0' and yxbz='Y' and RDYXQQ>='2016-07-01'");
                        // A null list and an empty list both reject the row.
                        if (li_jmxx != null)
                        {
                            if (li_jmxx.Count < 1)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        name = sv.Cells[5, 10].Text;
                        // Column 10 is required for every row that passed the lookup.
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        if (sv.Cells[intNum1, 10].Text == "" || sv.Cells[intNum1, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        //征收品目代码  征收方式代码
                        strValue = ((Object)sv.Cells[intNum1, 1].Value).ToString();

                        // Unlike the 20703002 branch, only strSyp is consulted here. Column 15 is
                        // required when the product code is not in it, or when column 2 holds
                        // exactly the listed code. All other rows go to the column 9 and sales
                        // checks.
                        if (strSyp.IndexOf(strValue) < 0 || ((Object)sv.Cells[intNum1, 2].Value).ToString().Trim() == "1010732992230001")
                        {
                            name = sv.Cells[5, 15].Text;
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                            if (sv.Cells[intNum1, 15].Text == "" || sv.Cells[intNum1, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }
                        else
                        {
                            // Rows on the else path must have column 9 filled instead of column
                            // 15.
                            name = sv.Cells[5, 9].Text;
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                            if (sv.Cells[intNum1, 9].Text == "" || sv.Cells[intNum1, 9].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }

                            // A positive quantity in column 11 requires a positive amount in
                            // column 3, as in the 20703002 branch.
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,原矿销售量>0，则 原矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 11].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 3].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }

                            // A positive quantity in column 12 requires a positive amount in
                            // column 4.
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,精矿销售量>0，则 精矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 4].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }

                    }
                }
                //水土保持
                //20150929中涉及税种合并，重新整理校验逻辑
                if (Convert.ToInt32(sv.Tag) == 20703004)
                {
                    //行数从7行开始
                    for (int intNum1 = 7; intNum1 <= sv.RowCount - 2; intNum1++)
                    {
                        // Last layout: the row range and header row are the same as in the two
                        // layouts above.
                        name = sv.Cells[5, 1].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        //征收品目代码 征收品目
                        if (sv.Cells[intNum1, 1].Text == "" | sv.Cells[intNum1, 1].Text == null)
                        {
                            // The check above uses the non-short-circuit |, which evaluates both
                            // operands. The outcome for an empty or null column 1 is the same as
                            // with ||.
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }

                        name = sv.Cells[5, 7].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 7 is required on every row of this layout.
                        if (sv.Cells[intNum1, 7].Text == "" || sv.Cells[intNum1, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[5, 9].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 9 is required on every row of this layout.
                        if (sv.Cells[intNum1, 9].Text == "" || sv.Cells[intNum1, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        name = sv.Cells[5, 10].Text;
                        strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                        // Column 10 is required on every row. It must also be non-negative, and it
                        // decides whether column 8 is needed.
                        if (sv.Cells[intNum1, 10].Text == "" || sv.Cells[intNum1, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 10].Text) < 0)
                        {
                            // name still holds the column 10 header, so the negative-value message
                            // names the same column as the empty check.
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能小于0，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", strMsg);
                            return false;
                        }
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[intNum1, 10].Text) > 0)
                        {

                            // Column 8 is required only when column 10 is positive. For example, 0
                            // in column 10 leaves column 8 optional, and 3 makes it required.
                            name = sv.Cells[5, 8].Text;
                            strMsg = "第" + sv.Cells[intNum1, 0].Text + "行,列名称 " + name + " ，不能为空，请核实！";
                            if (sv.Cells[intNum1, 8].Text == "" || sv.Cells[intNum1, 8].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", strMsg);
                                return false;
                            }
                        }

                    }
                }
            }
            // Reached when no check failed. This includes the cases where tsbFormula is unchecked
            // or the Tag matches none of the five layouts, in which case no cell is checked.
            return true;
        }

    }
}
