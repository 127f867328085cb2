/*
 * Checks one worksheet of the tax return before it is saved, and returns true only when every rule
 * for that sheet passes. Check_Data reads the integer in sv.Tag and runs the block written for
 * that value. Each block reads cells by fixed row and column, or by row positions returned by the
 * Get…Index helpers, and on the first broken rule it shows a message and returns false. A few
 * blocks also change the sheet while checking: they clear a cell, set a cell to "0" after the user
 * agrees, or lock and unlock cells. Many rules run only while tsbFormula is checked. When it is
 * unchecked, most tags return true before fpSpread1.StopCellEditing is called.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 保存时的数据检测

        /// <summary>
        /// 保存时的数据检测
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            #region A000000
            // Tag 400000 is the period sheet. Its start date is in row 6, column 3 and its tax
            // date is in row 6, column 6.
            if ((int)sv.Tag == 400000)
            {
                // tempnd is built as text in the form yyyy-12-31 so that DateTime.Parse can turn
                // it into the year-end bound dt_bsqz.
                string tempnd = "";
                DateTime dt_bsqq, dt_bsqz, dt_tax;

                // The tax date must lie between the start date in row 6 column 3 and 31 December
                // of that same year, with both bounds inclusive. For example, a start of
                // 2023-04-15 allows dates from 2023-04-15 to 2023-12-31, and 2024-01-01 fails.
                // Empty or unparsable date text shows the same message as an out-of-range date.
                if (!DateTime.TryParse(sv.Cells[6, 3].Text, out dt_bsqq) || !DateTime.TryParse(sv.Cells[6, 6].Text, out dt_tax))
                {
                    MessageEx.ShowOkMsg("系统提示", "税期填写非法，请您检查");
                    return false;
                }
                // The Parse calls below read the same text that TryParse has just accepted, using
                // the same current culture, so they get the same values and cannot throw here. The
                // start date's four-digit year plus "-12-31" gives the last day of that year.
                tempnd = DateTime.Parse(sv.Cells[6, 3].Text).ToString("yyyy");
                tempnd += "-12-31";
                dt_bsqq = DateTime.Parse(sv.Cells[6, 3].Text);
                dt_bsqz = DateTime.Parse(tempnd);
                dt_tax = DateTime.Parse(sv.Cells[6, 6].Text);

                // Both bounds are inclusive because the test uses strict > and <. A tax date equal
                // to the start date or to year-end therefore passes.
                if (dt_tax > dt_bsqz || dt_tax < dt_bsqq)
                {
                    MessageEx.ShowOkMsg("系统提示", "税期填写非法，请您检查");
                    return false;
                }
            }
            #endregion A000000

            #region eA100000 反映企业基本经营情况
            // Tag 40000003 is the basic-information sheet. Its rules run in a fixed order:
            // required header codes first, then the 2xx qualification rows, then the shareholder
            // block. The first rule that fails ends the whole check.
            if ((int)sv.Tag == 40000003) // eA100000
            {
                // The row helpers locate sections whose position can move. Of these, the code
                // below reads only rowsTaxPayerType. The shareholder rows are rowsTaxPayerType + 2
                // through rowsTaxPayerType + 12, eleven rows in all.
                int rows210 = GetA000000Index210();
                int rows211 = GetA000000Index211();
                int rows212 = GetA000000Index212();
                int rowsTaxPayerType = GetA000000IndexZYGD();

                // The company's industry code from PublicInfo.Sys_Comp picks which size thresholds
                // the asset and headcount test below uses.
                string hydm = PublicInfo.Sys_Comp.HYDM;

                // Total assets are read from row 5, column 2 and headcount from row 5, column 6.
                // The small-low-profit flag in row 8, column 2 becomes -1 when the cell has no
                // value, so an unanswered choice differs from 0 and 1.
                decimal zcze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                decimal cy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text);
                int xxwl = (sv.Cells[8, 2].Value == null ? -1 : Convert.ToInt32(sv.Cells[8, 2].Value));

                // Code 101, the filing enterprise type in row 4, column 2, is required. Null or
                // empty text fails.
                if (string.IsNullOrEmpty(sv.Cells[4, 2].Text))
                {
                    MessageEx.ShowOkMsg("系统提示", "101纳税申报企业类型（填写代码）不能为空！");
                    return false;
                }

                // Total assets must be present and greater than zero. A null cell fails at once. A
                // value of 0 or less, or any exception from the conversion, fails through the try
                // block. Every failure path clears the text of cell (5,5).
                if (sv.Cells[5, 2].Text == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "103资产总额没有填写（资产总额必须大于0），请您填写");
                    sv.Cells[5, 5].Text = "";
                    return false;
                }
                try
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text) <= 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "103资产总额没有填写（资产总额必须大于0），请您填写");
                        sv.Cells[5, 5].Text = "";
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "103资产总额没有填写（资产总额必须大于0），请您填写");
                    sv.Cells[5, 5].Text = "";
                    return false;
                }

                // Headcount in row 5, column 6 follows the same pattern as total assets: null,
                // zero or negative, or a conversion exception all fail. The cell's own text is
                // cleared so the user re-enters it.
                if (sv.Cells[5, 6].Text == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "104从业人数没有填写，请您填写");
                    sv.Cells[5, 6].Text = "";
                    return false;
                }
                try
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text) <= 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "104从业人数必须大于0，请您填写");
                        sv.Cells[5, 6].Text = "";
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "104从业人数没有填写，请您填写");
                    sv.Cells[5, 6].Text = "";
                    return false;
                }
               

                // Code 105, the industry code in row 6, column 2, must not be blank. The
                // comparison with "" means only an empty string counts as blank here.
                if (sv.Cells[6, 2].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "105所属国民经济行业（填写代码）没有选择，请选择！");
                    sv.Cells[6, 2].Text = "";
                    return false;
                }

                // Code 107, the accounting-standard code in row 7, column 2, is required. The next
                // block checks it against the company's accounting type QYSDSN_A_KJLX, using the
                // code's first character and its first three characters.
                if (string.IsNullOrEmpty(sv.Cells[7, 2].Text))
                {
                    MessageEx.ShowOkMsg("系统提示", "“107适用会计准则或会计制度（填写代码）”不能为空！");
                    return false;
                }
                if (!string.IsNullOrEmpty(sv.Cells[7, 2].Text))
                {
                    // These prefixes drive the rules below. For type 1 a code starting with 4 or 5
                    // is refused. For type 2 only prefixes 120, 130, 140 and 150 are allowed. For
                    // type 3 the code must start with 4 or 5. For example, "1300…" passes type 2
                    // but "1100…" does not, and "4…" passes type 3 but fails type 1. Any other
                    // type value skips all three rules.
                    string ls_kjzz_4 = sv.Cells[7, 2].Text.Substring(0, 1);
                    string ls_kjzz_3 = sv.Cells[7, 2].Text.Substring(0, 3);
                            if(PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                            {
                                try
                                {
                                    if (ls_kjzz_4 == "4" || ls_kjzz_4 == "5")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "您是一般企业，“107适用会计准则或会计制度（填写代码）”\r\n                                 只能选择“企业会计准则”中一般企业或者选择“小企业会计准则”“企业会计制度”“村集体经济组织会计制度”\r\n                                 “农民专业合作社财务会计制度（试行）”“其他”中一项");

                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                             
                           
                            }
                            if(PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                            {
                                try
                                {
                                    if (ls_kjzz_3 != "120" && ls_kjzz_3 != "130" && ls_kjzz_3 != "140" && ls_kjzz_3 != "150")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "您是金融企业，“107适用会计准则或会计制度（填写代码）”只能选择“企业会计准则”中金融类企业会计准则");

                                        return false;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            if(PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                            {
                                try
                                {
                                    if (ls_kjzz_4 != "4" && ls_kjzz_4 != "5")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "您是事业单位，“107适用会计准则或会计制度（填写代码）”只能选择事业单位会计准则或者民间非营利组织会计制度");

                                        return false;
                                    }
                                }
                                catch 
                                {
                                }
                            }

                }

                // Item 108, the report-format choice in row 7, column 6, must hold a value that
                // parses as an integer of 0 or more. A null value, a negative value such as -1, or
                // text that int.Parse rejects all show the same "not selected" message.
                if (sv.Cells[7, 6].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "108采用一般企业财务报表格式（2018年版）没有选择，请选择！");
                    return false;
                }
                try
                {
                    if (int.Parse(sv.Cells[7, 6].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "108采用一般企业财务报表格式（2018年版）没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "108采用一般企业财务报表格式（2018年版）没有选择，请选择！");
                    return false;
                }

                // Item 109, the small-low-profit choice in row 8, column 2, is validated the same
                // way as item 108: it must be non-null, parse as an integer, and be 0 or more.
                if (sv.Cells[8, 2].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "109小型微利企业没有选择，请选择！");
                    return false;
                }
                try
                {
                    if (int.Parse(sv.Cells[8, 2].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "109小型微利企业没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "109小型微利企业没有选择，请选择！");
                    return false;
                }

                // The size test uses limits of 3000 assets and 100 staff when Is06xx_4690 returns
                // true for the industry code, and 1000 and 80 otherwise. For example, assets of
                // 900 with 70 staff fall within the second limits, while 900 with 90 staff do not.
                if ((this.Is06xx_4690(hydm) && zcze <= 3000 && cy <= 100)
                        || (this.Is06xx_4690(hydm) == false && zcze <= 1000 && cy <= 80))
                {
                    if (Convert.ToInt32(xxwl) == 1)
                    {
                    }
                }
                else
                {
                    if (Convert.ToInt32(xxwl) == 0)
                    {
                    }
                }

                // Item 110, the listed-company choice in row 8, column 6, is checked the same way:
                // it must be present, parse as an integer, and not be negative.
                if (sv.Cells[8, 6].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "110上市公司没有选择，请选择！");
                    return false;
                }
                try
                {
                    if (int.Parse(sv.Cells[8, 6].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "110上市公司没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "110上市公司没有选择，请选择！");
                    return false;
                }


                #region 检查202存在境外关联交易
                // When item 202 in row 10, column 6 is ticked (its value's text is "True"), a
                // reminder about filing the related-party transaction report is shown. The check
                // does not return false, so saving continues. Exceptions raised here are
                // swallowed.
                if (sv.Cells[10, 6].Value != null)
                {
                    try
                    {
                        if (sv.Cells[10, 6].Value.ToString() == "True")
                        {
                            MessageEx.ShowOkMsg("系统提示", "请注意：基础信息表A000000中“202存在境外关联交易”"
                                + "如您选择“是”应当报送《中华人民共和国企业年度关联业务往来报告表》！");
                        }
                    }
                    catch
                    {
                    }
                }

                #endregion

                #region 检测软件企业和集成电路企业类型，硬件企业和集成电路企业是否为空，如果有一个不为空，则企业类型不能为空
                // The item 208 type code in row 14, column 2 is required when either checkbox in
                // row 14, columns 6 and 7, reads "True". The rule applies only when both checkbox
                // cells hold a value; if either is null, the check is skipped.
                if ((sv.Cells[14, 6].Value != null) && (sv.Cells[14, 7].Value != null))
                {
                    if ((sv.Cells[14, 6].Value.ToString() == "True") || (sv.Cells[14, 7].Value.ToString() == "True"))
                    {
                        if (string.IsNullOrEmpty(sv.Cells[14, 2].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("208软件、集成电路企业类型（填写代码）"
                                + "为空时，不能选择“209集成电路生产项目类型”，请取消选择");
                            return false;
                        }
                    }
                }
                // Rows 16 and 17 hold the item 210 registration entries. For each row, the number
                // in column 4 and the date in column 7 must both be empty or both be filled. A
                // number without a date fails.
                for (int i = 16; i <= 17; i++)
                {
                    string qylx = sv.Cells[i,1].Value==null?"":sv.Cells[i, 1].Value.ToString();
                    string rkbh = sv.Cells[i,4].Text.Trim();
                    string rkbhsj = sv.Cells[i,7].Text.Trim();
                    if(string.IsNullOrEmpty(rkbh)&&string.IsNullOrEmpty(rkbhsj))//入库编号和时间都为空
                    {

                    }
                    else if(!string.IsNullOrEmpty(rkbh)&&!string.IsNullOrEmpty(rkbhsj))//入库编号和时间都不为空
                    {

                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("“210科技型中小企业”入库编号和入库时间必须同时为空或同时填写");

                        return false;
                    }
                }

                // The registration-number format rule itself lives in FP_Str_Check. A false result
                // here shows the message about an 18-character letter-and-digit code and stops the
                // save.
                if (!FP_Str_Check.RKBHIsFitRuleWithKong(sv, 16, 4,2))
                {
                    MessageEx.ShowWarnMsg("入库编号必须是字母和数字组合且长度18位");
                    return false;
                }
                // The certificate-number format rule is in FP_Str_Check. It is called from row 19,
                // column 2, and a false result blocks the save with the GR/GF prefix message.
                if (!FP_Str_Check.ZSBHIsFitRuleWithKong(sv, 19, 2,2))
                {
                    MessageEx.ShowWarnMsg("证书编号必须是大写字母和数字组合长度14位且录入编码开头必须是GR或者GF");
                    return false;
                }
                // Rows 19 and 20 pair the certificate number in column 2 with its issue date in
                // column 7. As with rows 16 and 17, exactly one of the two being filled is an
                // error.
                for (int i = 19; i <= 20; i++)
                {
                    string fp = sv.Cells[i, 2].Text.Trim();
                    string fs = sv.Cells[i, 7].Text.Trim();
                    if (string.IsNullOrEmpty(fp) && string.IsNullOrEmpty(fs))
                    { 
                    }
                    else if (!string.IsNullOrEmpty(fp) && !string.IsNullOrEmpty(fs))
                    {

                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("“211高新技术企业申报所属期年度有效的高新技术企业证书”证书编号和发证时间必须同时为空或同时填写");

                        return false;
                    }
                }

                #endregion
                #region 检查企业类型和从业人数，证件号码之间的关系
                // The ID number in column 2 of each of the eleven shareholder rows must be 20
                // characters or fewer. A 21-character entry fails whatever the small-low-profit
                // choice is.
                for(int i =0;i<11;i++)
                {
                    if(sv.Cells[rowsTaxPayerType + i + 2, 2].Text.Length > 20)
                    {
                        MessageEx.ShowOkMsg("系统提示", "证件号码不能超过20位，请您核实");
                        return false;
                    }
                }
                int num_11 = 0;
                // The small-low-profit choice is read again to pick between two versions of the
                // shareholder rules. With 0, a ratio total of either 0 or 1 is accepted. Any other
                // value, including -1 for an empty cell, uses the else branch, which needs at
                // least one shareholder and a ratio total of exactly 1.
                int xyqy_1 = (sv.Cells[8, 2].Value == null ? -1 : Convert.ToInt32(sv.Cells[8, 2].Value));  //小型微利
                if (xyqy_1 == 0)
                {
                    // num_11 counts the shareholder rows, out of eleven, whose name in column 0 is
                    // not blank after trimming. The later ratio-sum check runs only when this
                    // count is non-zero.
                    for(int i=0;i<11;i++)
                    {
                        if(sv.Cells[rowsTaxPayerType + i+2, 0].Text.Trim()!="")
                        {
                            num_11 ++;
                        }
                        if(num_11==0)
                        {
                        }
                    }
                    // For each of the first ten shareholder rows, the name in column 0 and the
                    // ratio in column 4 must both be blank or both be filled. A name without a
                    // ratio fails, and so does a ratio without a name.
                    for(int i=0;i<10;i++)
                    {
                        if(!string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim()))
                        {
                            if(!string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim())
                            && !string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 4].Text.Trim()))
                            {

                            }
                            else
                            {
                                MessageEx.ShowOkMsg("3主要股东及分红情况（必填项目）“股东名称”和“投资比例”"
                                                        + "必须要填写完整，请填写");
                                return (false);
                            }
                        }
                        else
                        {
                            if(string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim()) 
                                && string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 4].Text.Trim()))
                            {

                            }
                            else
                            {
                                MessageEx.ShowOkMsg("3主要股东及分红情况（必填项目）“股东名称”和“投资比例”"
                                               + "必须要填写完整，请填写");
                                return (false);
                            }
                        
                        }

                        if(num_11 != 0)//股东信息中存在数据
                        {
                            // The ratio total covers all eleven rows in column 4 and is computed
                            // again on every pass of the outer loop. It must be exactly 1 or
                            // exactly 0: for example, 0.6 + 0.4 passes, while 0.6 + 0.3 = 0.9
                            // fails.
                            decimal zongbili = 0;
                            for(int j = 0;j<11;j++)
                            {
                                zongbili = zongbili + OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowsTaxPayerType + j + 2, 4].Text.Trim());   
                            }
                            if (zongbili != 1 && zongbili != 0)
                            {
                                MessageEx.ShowOkMsg("系统提示", "3主要股东及分红情况（必填项目）中投资比例之和应=1或=0");
                                return (false);
                            }
 
                        }
                    }
                    // jl_dongshi counts how many of the first ten shareholder names are filled.
                    // The cell in column 4 of the sheet's last row may be non-zero only when all
                    // ten are filled. With 9 names and a non-zero value there, the save fails.
                    int jl_dongshi = 0;
                    for(int j =0;j<10;j++)
                    {
                        if (!(string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + j + 2, 0].Text.Trim())))
                        {
                            jl_dongshi ++;
                        }
                    }
                    if((jl_dongshi!=10) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, 4].Text.Trim()) ==0)
                    {

                    }
                    else if((jl_dongshi != 10) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, 4].Text.Trim()) != 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "3主要股东及分红情况（必填项目）中;当股东信息的十行填满且非空的情况下，才可以填写“其余股东合计”行");
                        return (false);
                    }
                    else if(jl_dongshi == 10)
                    {
 
                    }


                    // When tsbFormula is checked, every non-empty ID number in the first ten
                    // shareholder rows must pass IsNumandZimuandKuohao. The message describes the
                    // allowed form as a mix of letters, digits and brackets.
                    for(int j=0;j<10;j++)
                    {
                        if(tsbFormula.Checked)
                        {


                            if(!string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + j + 2, 2].Text))
                            {
                                string idcode = sv.Cells[rowsTaxPayerType + j + 2, 2].Text;
                                if (!FP_Str_Check.IsNumandZimuandKuohao(idcode))
                                {
                                    MessageEx.ShowOkMsg("系统提示", "3主要股东及分红情况（必填项目）中;“证件号码”必须是字母数字和括号的组合");
                                    return (false);
                                }
                            }

                        }
                    }
                    
                }
                else//小型微利为空或者为1
                {
                    // The zero-count test sits inside the counting loop, so it runs right after
                    // the first row is counted. If the first shareholder row has an empty name,
                    // num_11 is still 0 at i = 0 and the message appears, even when later rows are
                    // filled.
                    for (int i = 0; i < 11; i++)
                    {
                        if (sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim() != "")
                        {
                            num_11++;
                        }
                        if (num_11 == 0)
                        {
                            MessageEx.ShowOkMsg("主要股东及分红情况（必填项目）至少填写一个，如果您是事业单位请填写您自身。");
                            return false;
                        }
                    }
                    // These are the same both-or-neither rules for names and ratios as in the 0
                    // branch, applied to the first ten shareholder rows.
                    for (int i = 0; i < 10; i++)
                    {
                        if (!string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim())
                            && !string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 4].Text.Trim()))
                            {

                            }
                            else
                            {
                                MessageEx.ShowOkMsg("3主要股东及分红情况（必填项目）“股东名称”和“投资比例”"
                                                        + "必须要填写完整，请填写");
                                return (false);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 0].Text.Trim())
                                && string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + i + 2, 4].Text.Trim()))
                            {

                            }
                            else
                            {
                                MessageEx.ShowOkMsg("3主要股东及分红情况（必填项目）“股东名称”和“投资比例”"
                                               + "必须要填写完整，请填写");
                                return (false);
                            }

                        }

                        if (num_11 != 0)//股东信息中存在数据
                        {
                            // In this branch the eleven-row ratio total must be exactly 1. A total
                            // of 0, which the 0 branch accepts, fails here.
                            decimal zongbili = 0;
                            for (int j = 0; j < 11; j++)
                            {
                                zongbili = zongbili + OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowsTaxPayerType + j + 2, 4].Text.Trim());
                            }
                            if (zongbili != 1)
                            {
                                MessageEx.ShowOkMsg("系统提示", "3主要股东及分红情况（必填项目）中投资比例之和应=1");
                                return (false);
                            }

                        }
                    }
                    // The rule for the last-row value is the same as in the 0 branch: it must be 0
                    // unless all ten shareholder names are filled.
                    int jl_dongshi = 0;
                    for (int j = 0; j < 10; j++)
                    {
                        if (!(string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + j + 2, 0].Text.Trim())))
                        {
                            jl_dongshi++;
                        }
                    }
                    if ((jl_dongshi != 10) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, 4].Text.Trim()) == 0)
                    {

                    }
                    else if ((jl_dongshi != 10) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, 4].Text.Trim()) != 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "3主要股东及分红情况（必填项目）中;当股东信息的十行填满且非空的情况下，才可以填写“其余股东合计”行");
                        return (false);
                    }
                    else if (jl_dongshi == 10)
                    {

                    }


                    // The ID-number character rule is again applied only while tsbFormula is
                    // checked.
                    for (int j = 0; j < 10; j++)
                    {
                        if (tsbFormula.Checked)
                        {


                            if (!string.IsNullOrEmpty(sv.Cells[rowsTaxPayerType + j + 2, 2].Text))
                            {
                                string idcode = sv.Cells[rowsTaxPayerType + j + 2, 2].Text;
                                if (!FP_Str_Check.IsNumandZimuandKuohao(idcode))
                                {
                                    MessageEx.ShowOkMsg("系统提示", "3主要股东及分红情况（必填项目）中;“证件号码”必须是字母数字和括号的组合");
                                    return (false);
                                }
                            }

                        }
                    }
                }

                #endregion

            }
            #endregion eA100000 反映企业基本经营情况

            #region eA100000 反映企业基本经营情况
            if ((int)sv.Tag == 40100000)
            {
            }
            #endregion eA100000 反映企业基本经营情况

            #region A101010 一般企业收入明细表
            // For sheet A101010, row 5 column 2 must be at least row 6 column 2 whenever row 5 is
            // not negative. For example, 100 against 150 fails, 150 against 100 passes, and -10
            // against 150 skips the rule.
            if ((int)sv.Tag == 40101010) 
            {
                decimal lvndsdsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                decimal lvndsdsfpfy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                if (lvndsdsr >= 0 && lvndsdsr < lvndsdsfpfy)
                {
                    MessageEx.ShowWarnMsg("A101010第3行应>=第4行，保存失败");
                    return false;
                }

            }

            #endregion A101010 一般企业收入明细表

            #region A102010 一般企业成本支出明细表
       
            if ((int)sv.Tag == 40102010) // eA102010
            {

            }
            #endregion A102010 一般企业成本支出明细表

            #region eA103000 事业单位、社会团体、民办非企业单位收入、支出明细表
            if ((int)sv.Tag == 40103000) // eA103000
            {
             
            }
            #endregion eA103000 事业单位、社会团体、民办非企业单位收入、支出明细表

            #region eA104000 期间费用明细表
            if ((int)sv.Tag == 40104000) // eA104000
            {

            
            }
            #endregion eA104000 期间费用明细表

            #region eA105000 纳税调整项目明细表
            if ((int)sv.Tag == 40105000) // eA105000
            {
                
                
            }
            #endregion eA105000 纳税调整项目明细表

            #region eA105020 未按权责发生制确认收入纳税调整明细表


            if ((int)sv.Tag == 40105020) // eA105020
            {
               
            }
            #endregion eA105020 未按权责发生制确认收入纳税调整明细表

            #region eA105030 投资收益纳税调整明细表
            if ((int)sv.Tag == 40105030) // eA105030
            {
 
            }
            #endregion eA105030 投资收益纳税调整明细表

            #region eA105040 专项用途财政性资金纳税调整明细表
            if ((int)sv.Tag == 40105040) // eA105040
            {

            }
            #endregion eA105040 专项用途财政性资金纳税调整明细表

            #region eA100000 反映企业基本经营情况
            if ((int)sv.Tag == 40000004) // eA100000
            {
            

            
            }
            #endregion eA100000 反映企业基本经营情况

            #region eA105060 广告费和业务宣传费跨年度纳税调整明细表
            if ((int)sv.Tag == 40105060) // eA105060
            {
            }
            #endregion eA105060 广告费和业务宣传费跨年度纳税调整明细表

            #region 40000005 第3行与第4至7行合计校验
            // With tsbFormula checked, columns 4, 8 and 9 of row 7 must equal the sum of rows 8 to
            // 11 in the same column. A cell whose text contains "--" counts as 0. For example, 10,
            // "--", 5 and 5 must total 20 in row 7. The message reports the column as i - 2, so
            // column 4 is shown as column 2.
            if ((int)sv.Tag == 40000005)
            {
                if (tsbFormula.Checked)
                {
                    for (int i = 3; i <= 9; i++)
                    {
                        if (i == 4 || i == 8 || i == 9)
                        {
                            decimal hj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text);
                            decimal h4 = 0;
                            decimal h5 = 0;
                            decimal h6 = 0;
                            decimal h7 = 0;
                            if (!sv.Cells[8, i].Text.Contains("--"))
                            {
                                h4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, i].Text);
                            }
                            else
                            {
                                h4 = 0;
                            }
                            if (!sv.Cells[9, i].Text.Contains("--"))
                            {
                                h5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, i].Text);
                            }
                            else
                            {
                                h5 = 0;
                            }
                            if (!sv.Cells[10, i].Text.Contains("--"))
                            {
                                h6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, i].Text);
                            }
                            else
                            {
                                h6 = 0;
                            }
                            if (!sv.Cells[11, i].Text.Contains("--"))
                            {
                                h7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, i].Text);
                            }
                            else
                            {
                                h7 = 0;
                            }
                            if (hj != h4 + h5 + h6 + h7)
                            {
                                MessageEx.ShowOkMsg("系统提示", sv.SheetName + "第" + (i - 2) + "列第3行应等于第4+5+6+7行");
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion 40000005 第3行与第4至7行合计校验

            #region 40000006
            if ((int)sv.Tag == 40000006)
            {
                if (tsbFormula.Checked)
                {
                }
                if (tsbFormula.Checked)
                {
                }
                decimal hj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 9].Text);
                decimal r13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 9].Text);
                decimal r14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 9].Text);
                decimal r15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 9].Text);
                decimal r16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text);
                decimal r27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 9].Text);
                decimal r28 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, 9].Text);
                decimal r29 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 9].Text);
                decimal r31 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, 9].Text);
                if (hj != r13 + r14 + r15 + r16 + r27 + r28 + r29 + r31)
                {
                }
            }
            #endregion 40000006

            #region eA105081 弥补亏损明细表
            // Sheet A105081 rejects any negative value from row 5 and column 3 onward. The first
            // negative cell found, scanning row by row, becomes the active cell so the user sees
            // which one is wrong.
            if ((int)sv.Tag == 40105081) // eA105081
            {
                for (int i = 5; i < sv.Rows.Count; i++)
                {
                    for (int j = 3; j < sv.Columns.Count; j++)
                    {
                        decimal bsy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, j].Text);

                        if (bsy < 0)
                        {
                            MessageEx.ShowWarnMsg("本表的数据不允许为负数。");
                            sv.SetActiveCell(i, j);
                            return false;
                        }
                    }
                }
                // When the industry-code cell in row 6, column 1 is empty, a row 13 column 1 entry
                // of the "important industry small/micro" option fails at once. Otherwise rows 5
                // to 7 must be all zero from column 3 up to the second-to-last column.
                if (string.IsNullOrEmpty(sv.Cells[6, 1].Text))
                {
                    if (sv.Cells[13, 1].Text == "重要行业小微")
                    {
                        MessageEx.ShowWarnMsg("选择“重要行业小微”时，第2行和第3行“项目”列空白处需同时按规定填报所属重要行业代码。");
                        return false;
                    }
                    else
                    {

                        for (int i = 5; i < 8; i++)
                        {
                            for (int j = 3; j < sv.ColumnCount - 1; j++)
                            {
                                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, j].Text) != 0)
                                {
                                    MessageEx.ShowWarnMsg("若第1至第3行有数据时，第2行和第3行“项目”列空白处需同时按规定填报所属重要行业代码。");
                                    return false;
                                }

                            }
                        }
                    }
                }
                // The industry code is the text after the first space in row 6, column 1, and it
                // must be at least four characters long. For example, "C 1311" yields "1311" and
                // passes, while "C 13" yields "13" and fails. Without a space, IndexOf returns -1
                // and the whole text is used.
                string qrlx = sv.Cells[6, 1].Text.Trim();
                if (!string.IsNullOrEmpty(qrlx))
                {
                    string dm = qrlx.Substring(qrlx.IndexOf(" ") + 1);
                    if (dm.Length < 4)
                    {
                        MessageEx.ShowWarnMsg("行业代码应选择最细项，行业代码位数应为四位，请重新选择");
                        return (false);
                    }


                }
            }

            #endregion eA105081 弥补亏损明细表

            #region 特殊行业准备金企业所得税税前扣除明细表

            if ((int)sv.Tag == 40000007) // 特殊行业准备金企业所得税税前扣除明细表
            {
               
            }
            #endregion 特殊行业准备金企业所得税税前扣除明细表

            #region A105100 企业重组及递延纳税事项纳税调整明细表

            if ((int)sv.Tag == 40105100) // eA105100
            {
                
            }

            #endregion A105100 企业重组及递延纳税事项纳税调整明细表

            #region eA100000 反映企业基本经营情况
            if ((int)sv.Tag == 40000008) // eA100000
            {
              
               
            }
            #endregion eA100000 反映企业基本经营情况

            #region A106000 企业所得税弥补亏损明细表
            // For sheet A106000, a is row 16 column 3 and l is row 16 column 10. Both are fixed
            // for the loop, so the two rules that use them give the same result on every pass. The
            // loop walks data rows 6 to 16 and reports them as rows 1 to 11.
            if ((int)sv.Tag == 40106000)
            {
                if (tsbFormula.Checked)
                {
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text);
                    decimal l = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 10].Text);

                    for (int i = 1; i <= 11; i++)
                    {
                        decimal b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        decimal c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                        decimal d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text);
                        // For example, b = -500 allows c up to 500, so c = 600 fails. Any b of 0
                        // or more requires c to be exactly 0.
                        if (b < 0 && c > 0)
                        {
                            if (c > Math.Abs(b))
                            {
                                MessageEx.ShowWarnMsg("表A106000"
                                           + "当第" + i + "行第2列＜0且第3列＞0时，第3列应＜=第2列的绝对值");
                                return false;

                            }
                        }

                        if (b >= 0 && c != 0)
                        {
                            MessageEx.ShowWarnMsg("表A106000"
                                        + "当第" + i + "行第2列>=0时，第3列应=0");
                            return false;
                        }


                        if (a <= 0 && d != 0)
                        {
                            MessageEx.ShowWarnMsg("表A106000" + "当第2列第11行≤0时，第9列第" + i + "行应=0");
                            return false;
                        }

                        if (a > 0 && l > a)
                        {
                            MessageEx.ShowWarnMsg("表A106000" + "当第2列第11行＞0时，第9列第11行应≤第2列第11行");
                            return false;
                        }

                    }

                }

                // In rows 6 to 10, a type in column 7 containing the "general enterprise" text
                // requires column 5 to be 0. Other types leave column 5 free here.
                for (int i = 1; i <= 5; i++)
                {
                    decimal k = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
                    if (sv.Cells[i + 5, 7].Text.Trim().Contains("一般企业") && k != 0)
                    {
                        MessageEx.ShowWarnMsg("表A106000第" + i + "行第6列类型为“一般企业时”"
                            + "第" + i + "行的第4列必须为“0.00”");
                        return false;
                    }
                }


                // These rules run whether or not tsbFormula is checked. In rows 6 to 16, column 4
                // is limited by the sign and size of column 3, and columns 5 and 6 may not be
                // positive. For example, column 3 = -200 with column 4 = 150 passes, while column
                // 5 = 10 fails.
                for (int i = 1; i <= 11; i++)
                {
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);

                    decimal b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);

                    decimal c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);

                    decimal d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);

                    decimal f = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 8].Text);

                    decimal g = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);


                    if (a >= 0 && b != 0)
                    {
                        MessageEx.ShowWarnMsg("表A106000"
                                       + "第" + i + "行第2列大于等于0，那么第3列必须等于0”");
                        return false;
                    }

                    if (a < 0 && b > Math.Abs(a))
                    {
                        MessageEx.ShowWarnMsg("表A106000"
                                      + "第" + i + "行第2列小于0，第3列填写数据必须小于等于第2列的绝对值”");

                        return false;
                    }

                    if (c > 0 || d > 0)
                    {
                        MessageEx.ShowWarnMsg("表A106000"
                                    + "第" + i + "行第4、5列只能填写小于等于0的数。”");

                        return false;
                    }

                }


                // Column 12 must not be negative in data rows 6 to 17, which is one row more than
                // the loops above.
                for (int i = 1; i <= 12; i++)
                {
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 12].Text);
                    if (a < 0)
                    {
                        MessageEx.ShowWarnMsg("表A106000"
                                 + "第" + i + "行第11列必须大于等于0.00，保存失败”");


                        return false;
                    }
                }
            }
            #endregion A106000 企业所得税弥补亏损明细表

            #region A107010 免税、减计收入及加计扣除优惠明细表

            // For sheet A107010, rows 29 and 30 of column 2 cannot both be non-zero. For some
            // industries, rows 29 to 31 must all be zero as well.
            if ((int)sv.Tag == 40000009) // 免税、减计收入及加计扣除优惠明细表
            {
                decimal s1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 2].Text);
                decimal s2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 2].Text);
                decimal s3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, 2].Text);

                if (s1 != 0 && s2 != 0)
                {
                    MessageEx.ShowWarnMsg("A107010第26行、第27行不能同时填报，保存失败");

                    return false;
                }
                // The company's industry code is looked up through the BLL factory, and only its
                // DM field is used. When no record is found, code stays "" and the industry rule
                // is skipped.
                OD_BB_DM_HYDMMX hydm = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string code = "";
                if (hydm != null)
                {
                    code = hydm.DM;
                }
                if (!string.IsNullOrEmpty(code))
                {
                    // The rule compares the first two characters of DM with a fixed list. For
                    // example, a DM of "6110" matches "61" and forces rows 29 to 31 to zero.
                    if (code.Substring(0, 2) == "16" || code.Substring(0, 2) == "61" || code.Substring(0, 2) == "62"
                        || code.Substring(0, 2) == "51" || code.Substring(0, 2) == "52" || code.Substring(0, 2) == "70"
                        || code.Substring(0, 2) == "71" || code.Substring(0, 2) == "72" || code.Substring(0, 2) == "90")
                    {
                        if (s1 != 0 || s2 != 0 || s3 != 0)
                        {
                            MessageEx.ShowWarnMsg("您的行业属于：烟草制造业、住宿和餐饮业、批发和零售业、房地产业、租赁和商务服务业、娱乐业"
                                + "A107010第26行、第27行、第28行必须为空，保存失败");

                            return false;
                        }
                    }
                
                }
            }

            #endregion A107010 免税、减计收入及加计扣除优惠明细表

            #region A107011 符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表

            // Sheet A107011 holds data rows from 6 to RowCount - 4. The two rows after them,
            // RowCount - 2 and RowCount - 1, are totals for the Shanghai and Shenzhen H-share
            // connect lines. Messages number the data rows as i - 5.
            if ((int)sv.Tag == 40000010) // 符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表
            {
                if (tsbFormula.Checked)
                {                
                    // 每一行的第8-9列的小值应=第10列的
                    for (int i = 6; i <= sv.RowCount-4; i++)
                    {
                        decimal A = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                        decimal B = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                        decimal C = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                        // MinData's result is converted with Convert.ToDecimal before it is
                        // compared with the value in column 10.
                        decimal minABC= System.Convert.ToDecimal(MinData(A, B));
                        if(C!=minABC)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName +"第" + (i - 5) + "行第10列应等于(第8列与第9列的孰小值)");
                            return false;
                        }
                        // 每一行的第14-15列的小值应=第16列的
                        decimal ZZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                        decimal ZR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
                        decimal ZJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 16].Text);
                        decimal minZZZR = System.Convert.ToDecimal(MinData(ZZ, ZR));
                        if (ZJ != minZZZR)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "第" + (i - 5) + "行第16列应等于(第14列与第15列的孰小值)");
                            return false;
                        }
                    }
                }

                // Column 17 is summed into hgtHj or sgtHj only for rows whose column 3 text
                // exactly matches one of the two labels, so differently worded text is never
                // counted. jstzblHj adds column 12 of every data row. A row with a column 5 ratio
                // above 1 stops the check before any totals are compared.
                decimal hgtHj = 0;
                decimal sgtHj = 0;
                decimal jstzblHj = 0;
                for (int i = 6; i <= sv.RowCount - 4; i++)
                {
                    if (sv.Cells[i, 3].Text.Trim() == "202 股票投资（沪港通H股投资）")
                    {
                        hgtHj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 17].Text);
                    }
                    if (sv.Cells[i, 3].Text.Trim() == "203 股票投资（深港通H股投资）")
                    {
                        sgtHj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 17].Text);
                    }
                    jstzblHj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) > 1)
                    {
                        MessageEx.ShowOkMsg("系统提示", sv.SheetName + "您填写的第5列投资比例错误,第" + (i - 5) + "行比例不能>1，请核实！");
                        return false;
                    }
                }
                // Each total row must equal its matching sum exactly. For example, two Shanghai
                // rows with 100 and 50 in column 17 require 150 in row RowCount - 2.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 2, 17].Text) != hgtHj)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "倒数第二行（'股票投资—沪港通H股'合计行）＝第1+2+...行中，各行第3列选择'（3）股票投资（沪港通H股投资）'的行次第17列合计金额");
                    return false;
                }
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 1, 17].Text) != sgtHj)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "倒数第一行（'股票投资—深港通H股'合计行）＝第1+2...行中，各行第3列选择'（4）股票投资（深港通H股投资）'的行次第17列合计金额");
                    return false;
                }
                // The column 12 total must lie between 0 and 1 inclusive. For example, 0.7 + 0.5 =
                // 1.2 fails.
                if (jstzblHj > 1)
                {
                    MessageEx.ShowOkMsg("系统提示", "您填写的第12列减少投资比例错误,比例之和不能>1，请核实！");
                    return false;
                }
                if (jstzblHj < 0)
                {
                    MessageEx.ShowOkMsg("系统提示", "您填写的第12列减少投资比例错误,比例之和不能<0，请核实！");
                    return false;
                }
                // The ID-number rule is applied to column 2 of each data row. The shared
                // FP_Str_Check helper decides whether an empty cell is accepted.
                for (int i = 6; i <= sv.RowCount - 4; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 2, 1))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "第" + (i - 5) + "行第2列“被投资企业统一社会信用代码（纳税人识别号）有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。”");
                        return false;
                    }
                }
            }

            #endregion A107011 符合条件的居民企业之间的股息、红利等权益性投资收益优惠明细表

            #region A107012 研发费用加计扣除优惠明细表

            // For sheet A107012, a positive value in row 54 column 2 requires at least 1 in row 4
            // column 2, and row 40 must be at least row 41. Both use column 2.
            if ((int)sv.Tag == 40000011) // 研发费用加计扣除优惠明细表
            {
           
                decimal num_ningmeng=OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);
                decimal yjfymeng=OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text);

                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[54, 2].Text) > 0.00M && OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text) < 1.00M)
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + "当第51行>0时,第1行“本年可享受研发费用加计扣除项目数量”需>=1");

                    return false;
                }
                if (num_ningmeng <yjfymeng)
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + "第37行应>=第38行");

                    return false;
                }
            }

            #endregion A107012 研发费用加计扣除优惠明细表

            #region eA107013 税额抵免优惠明细表
            if ((int)sv.Tag == 40107013)
            {
            }
            #endregion eA107013 税额抵免优惠明细表

            #region eA107014 企业所得税弥补亏损明细表
            if ((int)sv.Tag == 40107014)
            {
            }
            #endregion eA107014 企业所得税弥补亏损明细表

            #region A107020 所得减免优惠明细表

            // With tsbFormula checked, sheet A107020 compares each row's net amount with its
            // relief column. The net amount is column 6 minus columns 7, 8 and 9, plus column 10.
            // The section row positions come from the BTN index helpers because sections can grow.
            if ((int)sv.Tag == 40000012) // 所得减免优惠明细表
            {
                if (tsbFormula.Checked)
                {
                      int btnRowJMXM = GetA107020IndexJmxm();
                      int btnRow1 = GetA107020Index1();
                      int btnRow2 = GetA107020Index2();
                      int btnRow3 = GetA107020Index3();
                      int btnRow4 = GetA107020Index4();
                      int btnRow5 = GetA107020Index5();
                      int btnRow6 = GetA107020Index6();
                      int btnRow7 = GetA107020Index7();
                      int btnRow8 = GetA107020Index8();
                      int btnRow9 = GetA107020Index9();
              
                      int btnRowHJ = GetA107020IndexHJ();
                      int btnRow1M = GetA107020BTNIndex1();
                      int btnRow2M = GetA107020BTNIndex2();
                      int btnRow3M = GetA107020BTNIndex3();
                      int btnRow4M = GetA107020BTNIndex4();
                      int btnRow5M = GetA107020BTNIndex5();
                      int btnRow6M = GetA107020BTNIndex6();
                      int btnRow7M = GetA107020BTNIndex7();
                      int btnRow8M = GetA107020BTNIndex8();
                      int btnRow9M = GetA107020BTNIndex9();


                    for (int i = 6; i <= sv.RowCount-1; i++)
                    {
                        if (i != btnRow4M)
                        {
                       
                  
                        // For an "exempt" row with a net amount of 0 or more, column 11 must equal
                        // that amount; for a negative net amount it must be 0. For example, 100 -
                        // 20 - 10 - 0 + 5 = 75 requires 75, and a result of -30 requires 0.
                        if (sv.Cells[i, 5].Text == "免税")
                        {
                            decimal SRZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                            decimal MNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                            if (SRZE >= 0)
                            {
                                if (SRZE != MNSE)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "第" + (i - 5) + "行数据应满足当第3列＝“免税”并且第4-5-6-7+8列>=0时，第9列=第4-5-6-7+8列");

                                    return false;
                                }
                            }
                            else
                            {
                                if (MNSE != 0)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "第" + (i - 5) + "行数据应满足当第3列＝“免税”并且第4-5-6-7+8列<0时，第9列=0");

                                    return false;
                                }

                            }
                        }


                        // A "halved" row follows the same rule as an "exempt" row but checks
                        // column 12 in place of column 11.
                        if (sv.Cells[i, 5].Text == "减半征税")
                        {
                            decimal SRZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                            decimal JBNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                            if (SRZE >= 0)
                            {
                                if (SRZE != JBNSE)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "第" + (i - 5) + "行数据应满足当第3列＝“减半征税”并且第4-5-6-7+8列>=0时，第10列=第4-5-6-7+8列");

                                    return false;
                                }
                            }
                            else
                            {
                                if (JBNSE != 0)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "第" + (i - 5) + "行数据应满足当第3列＝“减半征税”并且第4-5-6-7+8列<0时，第10列=0");

                                    return false;
                                }

                            }
                        }
                        if ((i == btnRow1M) || (i == btnRow2M) || (i == btnRow3M) || (i == btnRow5M) || (i == btnRow6M) || (i == btnRow7M) || i == sv.RowCount - 1)
                        {

                        }
                           }
                        else
                        {
                            // Only the technology-transfer subtotal row btnRow4M takes this
                            // branch. Up to 5,000,000, column 11 must equal the net amount; above
                            // it, column 12 must equal the excess. For example, 7,000,000 requires
                            // 2,000,000 in column 12.
                            int j_i = btnRow4M;
                            decimal SRZE_1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                            decimal JBYGZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                            decimal JBERZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                            if (SRZE_1 <= 5000000)
                            {
                                if (JBYGZC != SRZE_1)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "第4部分“四、符合条件的技术转让项目”小计行数据应满足当第4-5-6-7+8列<=5000000时，第9列=第4-5-6-7+8列");

                                    return false;
                                }
                            }
                            else
                            {
                                if (JBERZC != SRZE_1 - 5000000)
                                {
                                    MessageEx.ShowWarnMsg(sv.SheetName + "第4部分“四、符合条件的技术转让项目”小计行数据应满足当第4-5-6-7+8列>5000000时，第0列=第4-5-6-7+8列-5000000");

                                    return false;
                                }
                            }
                        }

                    }
                }

                    // This pass runs whether tsbFormula is checked or not, and it fetches the
                    // section marker rows again on every row. In each section, the name, item and
                    // method cells in columns 3 to 5 must be all blank or all filled. Marker rows,
                    // and rows from btnRow_8M on, are not checked.
                    for (int i = 6; i <= sv.RowCount - 1; i++)
                    {

                        int btnRow_1M = GetA107020BTNIndex1();
                        int btnRow_2M = GetA107020BTNIndex2();
                        int btnRow_3M = GetA107020BTNIndex3();
                        int btnRow_4M = GetA107020BTNIndex4();
                        int btnRow_5M = GetA107020BTNIndex5();
                        int btnRow_6M = GetA107020BTNIndex6();
                        int btnRow_7M = GetA107020BTNIndex7();
                        int btnRow_8M = GetA107020BTNIndex8();
                        int btnRow_9M = GetA107020BTNIndex9();

                        if (i >= 6 && i < btnRow_1M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“一、农、林、牧、渔业项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");

                                return false;
                            }
                        }

                        if (i > btnRow_1M && i < btnRow_2M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“二、国家重点扶持的公共基础设施项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");

                                return false;
                            }
                        }

                        if (i > btnRow_2M && i < btnRow_3M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“三、符合条件的环境保护、节能节水项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");

                                return false;
                            }
                        }

                        // Section four checks only columns 3 and 4, so its column 5 may be left
                        // blank.
                        if (i > btnRow_3M && i < btnRow_4M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2))//两个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2))//两个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“四、符合条件的技术转让项目”部分第" + (i - 5) + "行项目名称，优惠事项名称需要全部填写");

                                return false;
                            }
                        }

                        if (i > btnRow_4M && i < btnRow_5M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“五、实施清洁机制发展项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");

                                return false;
                            }
                        }

                        if (i > btnRow_5M && i < btnRow_6M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“六、符合条件的节能服务公司实施合同能源管理项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");

                                return false;
                            }
                        }


                        if (i > btnRow_6M && i < btnRow_7M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“七、线宽小于130纳米的集成电路生产项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");
                                return false;
                            }
                        }

                        if (i > btnRow_7M && i < btnRow_8M)
                        {
                            string ml_1 = sv.Cells[i, 3].Text.Trim();
                            string ml_2 = sv.Cells[i, 4].Text.Trim();
                            string ml_3 = sv.Cells[i, 5].Text.Trim();
                            if (string.IsNullOrEmpty(ml_1) && string.IsNullOrEmpty(ml_2) && string.IsNullOrEmpty(ml_3))//三个输入项都为空
                            {

                            }
                            else if (!string.IsNullOrEmpty(ml_1) && !string.IsNullOrEmpty(ml_2) && !string.IsNullOrEmpty(ml_3))//三个输入项都不为空
                            {

                            }
                            else
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "“八、线宽小于65纳米或投资额超过150亿元的集成电路生产项目”部分第" + (i - 5) + "行项目名称，优惠事项名称，优惠方式需要全部填写");

                                return false;
                            }
                        }

                    }
            }

            #endregion A107020 所得减免优惠明细表

            #region A107030 抵扣应纳税所得额明细表

            if ((int)sv.Tag == 40000013) // 抵扣应纳税所得额明细表
            {
                if (tsbFormula.Checked)
                {

                }
            }

            #endregion A107030 抵扣应纳税所得额明细表

            #region A107040 减免所得额优惠明细表

            // For sheet A107040, xwyh is the small-micro relief in row 4, column 2. qtyhs counts
            // the non-zero cells in column 2 from row 5 to row 39, skipping row 38. For example,
            // xwyh = 100 together with any one counted non-zero row fails at the end.
            if ((int)sv.Tag == 40000014) // 减免所得额优惠明细表
            {
                decimal xwyh = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text);
                int qtyhs = 0;
                for (int i = 5; i <= 39; i++)
                {
                    if (i != 38 && OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text) != 0)
                    {
                        qtyhs++;
                    }
                }
                if (tsbFormula.Checked)
                {
                    // The no-negative rule scans column 2 from row 4 to the last row, skipping row
                    // 39, and makes the first negative cell active. It runs only while tsbFormula
                    // is checked.
                    for (int i = 4; i < sv.Rows.Count; i++)
                    {
                        if (i != 39)
                        {
                            decimal bsy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);

                            if (bsy < 0)
                            {
                                MessageEx.ShowWarnMsg("本表的数据不允许为负数。");
                                sv.SetActiveCell(i, 2);
                                return false;
                            }
                        }
                    }
                }
                if (xwyh != 0 && qtyhs != 0)
                {
                    MessageEx.ShowWarnMsg("不能同时享受小微优惠和其他优惠，请您填写第1行或第2行至第32行数据");
                    return false;
                }
            }

            #endregion A107040 减免所得额优惠明细表

            #region A107042 高新技术企业优惠情况及明细表

            // Revenue in row 34 column 3 picks the lowest allowed research ratio in row 35 column
            // 6: 3% above 200,000,000, 4% above 50,000,000, and 5% otherwise. For example, revenue
            // of 100,000,000 with a ratio of 0.035 is below 4%. This applies only while row 36
            // column 6 is non-zero.
            if ((int)sv.Tag == 40000015) // 高新技术企业优惠情况及明细表
            {
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 3].Text) > 200000000 &&
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text) < 0.03M
                    && OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text) != 0)
                {
                    // If the user answers OK, row 36 column 6 is set to "0" and the check goes on.
                    // Any other answer returns false. Later rules in this block read the cell
                    // again and so see the new text.
                    if (MessageEx.ShowAskMsg("系统提示", "根据国科发火[2016]32号《高新技术企业认定管理办法》，当最近一年收入大于两亿时，三年研发费用占销售（营业）收入的比例应不低于3%，否则不得享受高新技术企业优惠，第31行不能填写数据！") == DialogResult.OK)
                    {
                        sv.Cells[36, 6].Text = "0";
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (50000000 < OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 3].Text) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 3].Text) <= 200000000
                    && OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text) < 0.04M
                    && OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text) != 0)
                {
                    if (MessageEx.ShowAskMsg("系统提示", "根据国科发火[2016]32号《高新技术企业认定管理办法》，当最近一年收入大于五千万小于等于两亿时，三年研发费用占销售（营业）收入的比例应不低于4%，否则不得享受高新技术企业优惠，第31行不能填写数据！") == DialogResult.OK)
                    {
                        sv.Cells[36, 6].Text = "0";
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 3].Text) <= 50000000 &&
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text) < 0.05M &&
                    OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text) != 0)
                {
                    if (MessageEx.ShowAskMsg("系统提示", "根据国科发火[2016]32号《高新技术企业认定管理办法》，当最近一年收入小于等于五千万时，三年研发费用占销售（营业）收入的比例应不低于5%，否则不得享受高新技术企业优惠，第31行不能填写数据！") == DialogResult.OK)
                    {
                        sv.Cells[36, 6].Text = "0";
                    }
                    else
                    {
                        return false;
                    }
                }
                // A row 14 column 6 value below 0.6, or a row 17 column 6 value below 0.1, brings
                // the same question and the same reset of row 36.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text) < 0.6M && OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text) != 0)
                {
                    if (MessageEx.ShowAskMsg("系统提示", "根据国科发火[2016]32号《高新技术企业认定管理办法》，当第10行<0.60时不得享受高新技术企业优惠，第31行不能填写数据！") == DialogResult.OK)
                    {
                        sv.Cells[36, 6].Text = "0";
                    }
                    else
                    {
                        return false;
                    }
                }
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 6].Text) < 0.1M && OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text) != 0)
                {
                    if (MessageEx.ShowAskMsg("系统提示", "根据国科发火[2016]32号《高新技术企业认定管理办法》，当第13行<0.10时不得享受高新技术企业优惠，第31行不能填写数据！") == DialogResult.OK)
                    {
                        sv.Cells[36, 6].Text = "0";
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            #endregion A107042 高新技术企业优惠情况及明细表

            #region a107050高新科技企业情况
            if ((int)sv.Tag == 40000016) // 高新技术企业优惠情况及明细表
            {
                try
                {
                    // The reduction-code text in row 4, column 1 is required. It then must not
                    // contain both codes of any of the four listed pairs; for example, text
                    // holding both 10601 and 10602 fails. && binds tighter than ||, so each pair
                    // is tested on its own.
                    string ml_grids = sv.Cells[4, 1].Text.Trim();
                    if (string.IsNullOrEmpty(ml_grids))
                    {
                        MessageEx.ShowWarnMsg("A107042减免方式1代码，不能为空");
                        return false;
                    }

                    if (ml_grids.Contains("10601") && ml_grids.Contains("10602") 
                        || ml_grids.Contains("10603") && ml_grids.Contains("10604")
                        || ml_grids.Contains("10801") && ml_grids.Contains("10802")
                        || ml_grids.Contains("10803") && ml_grids.Contains("10804"))
                    {

                        MessageEx.ShowWarnMsg("A107042减免方式1代码，选择有误10601与10602；10603与10604；10801与10802；10803与10804；只能选一个");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
             
            }
            #endregion a107050高新科技企业情况

            #region eA107050特殊行业准备金企业所得税税前扣除明细表
            if ((int)sv.Tag == 40107050)
            {
            }
            #endregion eA107050特殊行业准备金企业所得税税前扣除明细表

            #region eA108000境外所得税抵免计算明细表
            // For sheet A108000, data rows run from 12 to RowCount - 2, and each needs a country
            // or region in column 1 whatever tsbFormula is. Messages number the rows as i - 11.
            if ((int)sv.Tag == 40108000)
            {
                for (int i = 12; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 1].Text == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "国家地区列不能为空，请核实！");

                        return (false);
                    }
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                    decimal b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text);
                    decimal c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text);
                    decimal d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);
                    //每一行的第6列应小于等于第5列
                    if (tsbFormula.Checked)
                    {
                        if (b > a)
                        {
                            MessageEx.ShowOkMsg("系统提示，本表数据应符合以下规则", "第" + (i - 11) + "行第6列≤第5列，请核实！");
                            return (false);
                        }

                        //每一行的第12列应=第10列、第11列的小值
                        decimal h = System.Convert.ToDecimal(MinData(c, d));
                        // Column 12 must equal the converted MinData result for columns 10 and 11.
                        decimal mc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                        if (mc != h)
                        {
                            MessageEx.ShowOkMsg("系统提示，本表数据应符合以下规则", "第" + (i - 11) + "行第12列＝第10列、第11列孰小值，请核实！");
                            return (false);
                        }
                        //每一行的第14列应小于等于第13列
                        decimal f = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text);
                        decimal g = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                        if (g > f)
                        {
                            MessageEx.ShowOkMsg("系统提示，本表数据应符合以下规则", "第" + (i - 11) + "行第14列≤第13列。，请核实！");
                            return (false);
                        }
                    }

                   
                }

               

                #endregion
            }

            #region eA108010境外所得信息纳税调整明细表（A108010）
            // These three foreign-income sheets share the country-column rule. Only the first data
            // row differs: row 13, row 6 and row 7. The last row of each sheet is excluded.
            if ((int)sv.Tag == 40108010)
            {
                for (int i = 13; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 1].Text == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "国家地区列不能为空，请核实！");

                        return (false);
                    }
                }
            }

            #endregion

            #region A108020境外分支机构弥补亏损明细表
            if ((int)sv.Tag == 40108020)
            {
                for (int i = 6; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 1].Text == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "国家地区列不能为空，请核实！");

                        return (false);
                    }
                }
            }

            #endregion A108020

            #region A108030跨年度结转抵免境外所得税明细表
            if ((int)sv.Tag == 40108030)
            {
                for (int i = 7; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 1].Text == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "国家地区列不能为空，请核实！");

                        return (false);
                    }
                }
            }

            #endregion A108030

            #region A109000跨地区经营汇总纳税企业年度分摊企业所得税明细表
            if ((int)sv.Tag == 40109000)
            {
                if (tsbFormula.Checked)
                {
                }
            }
            #endregion A109000跨地区经营汇总纳税企业年度分摊企业所得税明细

            #region eA109010跨地区经营汇总纳税企业年度分摊企业所得税明细表
            // The loop covers rows 8 to RowCount - 2. The branch ID in column 1 must be 15 to 22
            // characters long, the name in column 2 must be filled, and the share in column 6 may
            // not exceed 1. For example, a 14-character ID fails.
            if ((int)sv.Tag == 40109010)
            {
                for (int i = 0; i < sv.RowCount - 9; i++)
                {
                    if (sv.Cells[8 + i, 1].Text.Length < 15 || sv.Cells[8 + i, 1].Text.Length > 22)
                    {
                        MessageEx.ShowOkMsg("系统提示", "分支机构纳税人识别号非法，请核实！");

                        return (false);
                    }
                    if (sv.Cells[8 + i, 2].Text == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "分支机构纳税人名称不能为空，请核实！");

                        return (false);
                    }
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[8 + i, 6].Text.Trim()) > 1)
                    {
                        MessageEx.ShowOkMsg("系统提示", "分支机构分配比例不能大于1，请核实！");
                        return (false);
                    }
                }
            }

            #endregion

            #region A109020就地预缴比对表
            if ((int)sv.Tag == 40000017)
            {
                if (tsbFormula.Checked)
                {
                }
                // The ID number in row 3, column 3 is checked first. BijiaoTime then compares the
                // two year cells in row 6, columns 3 and 5, and a false result is reported as a
                // start year later than the completion year.
                if (!FP_Str_Check.IsFitRule(sv, 3, 3, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                if (!BijiaoTime(sv.Cells[6, 3].Text, sv.Cells[6, 5].Text))
                {
                    MessageEx.ShowOkMsg("系统提示", "“重组业务开始年度”应小于等于“重组业务完成年度”，请您核实");
                    return (false);
                }
            }
                
            #endregion A109020就地预缴比对表

            #region A109030跨省市总分机构企业异地}收支统计
            if ((int)sv.Tag == 40000018)
            {
                // Only the creditor-section marker and the section marker that follows it set the
                // loop bounds. Debtor IDs in column 2 are checked from row 4 up to the creditor
                // marker. Creditor IDs run from the row after that marker up to the next one. The
                // marker rows themselves are skipped.
                int xxh_zwrq = GetZWCZBGBIndexZWRMC();
                int xxh_zqrq = GetZWCZBGBIndexZQRMC();
                int xxh_zcczfs = GetZWCZBGBIndexZWCZFS();

                if (tsbFormula.Checked)
                {
                }
                for (int i = 4; i < xxh_zqrq; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 2, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName +":\r\n债务人纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
                for (int i = xxh_zqrq+1; i < xxh_zcczfs; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i,  2, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName +":\r\n债权人纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
            }
            #endregion A109030跨省市总分机构企业异地}收支统计

            #region A109040企业重大事项情况

            if ((int)sv.Tag == 40000019)
            {
                // The two fixed rows 3 and 4, column 3, need valid ID numbers. Three row ranges in
                // column 0 are then checked; the second and third start two rows below their
                // marker, and the third stops two rows before xxh_jsxx.
                int xxh_zwrq = GetGQSGBGBIndex1();
                int xxh_zqrq = GetGQSGBGBIndex2();
                int xxh_cczj = GetGQSGBGBIndex3();
                int xxh_jsxx = GetGQSGBGBIndex4();
                int xxh_ssxx = GetGQSGBGBIndex5();
                if (tsbFormula.Checked)
                {
                }
                if (!FP_Str_Check.IsFitRule(sv, 3, 3, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“被收购企业纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 4, 3, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“股权收购方纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                for (int i = 7; i < xxh_zqrq; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i,  0, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName +":\r\n“股权转让方信息”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
                for (int i = xxh_zqrq + 2; i < xxh_cczj; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 0, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“股权转让方信息项目明细信息”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
                for (int i = xxh_cczj + 2; i < xxh_jsxx - 1; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 0, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“股权转让方信息实际取得股权及其他资产”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
            }
            #endregion A109040

            #region A109041资产收购企业所得税纳税情况说明

            // Only the transferor and transferee ID numbers in rows 4 and 7, column 1, are
            // validated for this sheet.
            if ((int)sv.Tag == 40000020)
            {
                int xxh_zwrq = GetZCSGBGBIndex1();
                int xxh_zqrq = GetZCSGBGBIndex2();
                int xxh_cczj = GetZCSGBGBIndex3();
                int xxh_jsxx = GetZCSGBGBIndex4();
                int xxh_ssxx = GetZCSGBGBIndex5();
                if (tsbFormula.Checked)
                {
                }
                if (!FP_Str_Check.IsFitRule(sv, 4, 1, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“资产转让方纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 7, 1, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“资产受让方纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
            }
            #endregion A109041

            #region A109042企业合并纳税情况说明
            // The merging company's ID in row 4 is checked, then merged-company IDs in column 2
            // from row 7 up to the second marker. Shareholder IDs in column 0 start two rows below
            // that marker.
            if ((int)sv.Tag == 40000021)
            {
                int xxh_zwrq = GetQYHBBGBIndex1();
                int xxh_zqrq = GetQYHBBGBIndex2();
                int xxh_cczj = GetQYHBBGBIndex3();
                int xxh_jsxx = GetQYHBBGBIndex4();
                if (tsbFormula.Checked)
                {
                }
                if (!FP_Str_Check.IsFitRule(sv, 4, 1, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“合并企业纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                for (int i = 7; i < xxh_zqrq; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 2, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“被合并企业信息”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
                for (int i = xxh_zqrq + 2; i < xxh_cczj; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 0, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“被合并企业股东信息”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
            }
            #endregion A109042企业合并纳税情况说明

            #region A109043企业分立纳税情况说明

            // Same layout as the merger sheet: one fixed ID in row 4, then two column 0 ranges.
            // The first range starts at row 10.
            if ((int)sv.Tag == 40000022)
            {
                int xxh_zwrq = GetQYFLBGBIndex1();
                int xxh_zqrq = GetQYFLBGBIndex2();
                int xxh_cczj = GetQYFLBGBIndex3();
                int xxh_jsxx = GetQYFLBGBIndex4();
                if (tsbFormula.Checked)
                {
                }
                if (!FP_Str_Check.IsFitRule(sv, 4, 1, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“被分立企业纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                for (int i = 10; i < xxh_zqrq; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 0, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“被分立企业股东信息”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
                for (int i = xxh_zqrq + 2; i < xxh_cczj; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 0, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“分立企业信息”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
            }
            #endregion A109043企业分立纳税情况说明

            #region A109044重大事项情况
            if ((int)sv.Tag == 40000023)
            {
                if (tsbFormula.Checked)
                {
                }
            }
            #endregion A109044

            #region A109050 居民企业资产划转特殊性税务处理企业所得税申报表

            if ((int)sv.Tag == 40000024) // 居民企业资产划转特殊性税务处理企业所得税申报表
            {
                // jmqyzchzts9 marks the end of the selectable block. Rows 14 to jmqyzchzts9 - 2 in
                // columns 3 to 7, plus columns 4 and 6 of row jmqyzchzts9 - 1, are locked or
                // unlocked below.
                int jmqyzchzts8 = GetJMQYZCHZTSXSWCLSBBIndexHZSFGXW2();
                int jmqyzchzts9 = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int jmqyzchzts10 = GetJMQYZCHZTSXSWCLSBBIndexHRF();

                if (tsbFormula.Checked)
                { 
                }
                if (!FP_Str_Check.IsFitRule(sv, 4, 2, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“划出方纳税人识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 6, 2, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“划入方纳税人识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                //锁定解锁单元格
                try
                {
                    // Convert.ToInt32 of a null value gives 0, so an empty choice in row 8, column
                    // 2 takes the locking branch and clears the block. A value of 1 unlocks the
                    // block without clearing it and locks and clears rows 10 and 11 of column 4.
                    // Other values change nothing. Text that cannot be converted throws, and the
                    // catch passes the exception on.
                    if (Convert.ToInt32(sv.Cells[8, 2].Value) == 0)
                    {
                        //当第8行第2列＝"0"时第14行至第21行和第24行第4列全部锁定并重置
                        for (int i = 14; i < jmqyzchzts9 - 1; i++)
                        {
                            for (int j = 3; j < 8; j++)
                            {
                                sv.Cells[i, j].Locked = true;
                                sv.Cells[i, j].Text = "";
                            }
                        }
                        sv.Cells[jmqyzchzts9 - 1, 4].Locked = true;
                        sv.Cells[jmqyzchzts9 - 1, 4].Text = "";
                        sv.Cells[jmqyzchzts9 - 1, 6].Locked = true;
                        sv.Cells[jmqyzchzts9 - 1, 6].Text = "";
                        //还原10行4列11行4列
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[11, 4].Locked = false;

                    }
                    else if (Convert.ToInt32(sv.Cells[8, 2].Value) == 1)
                    {
                        //当第8行第2列＝"1"时第14行至第21行和第24行第4列全部可选择
                        //当第8行第2列＝"1"时第11行和第12行第4列锁定
                        sv.Cells[10, 4].Locked = true;
                        sv.Cells[10, 4].Text = "";
                        sv.Cells[11, 4].Locked = true;
                        sv.Cells[11, 4].Text = "";


                        for (int i = 14; i < jmqyzchzts9 - 1; i++)
                        {
                            for (int j = 3; j < 8; j++)
                            {
                                sv.Cells[i, j].Locked = false;
                            }
                        }
                        sv.Cells[jmqyzchzts9 - 1, 4].Locked = false;
                        sv.Cells[jmqyzchzts9 - 1, 6].Locked = false;




                    }
                    else
                    {




                    }
                }
                catch (Exception)
                {

                    throw;
                }
                

                try
                {
                }
                catch
                {
                    throw;

                } 
                   
            }
            #endregion A109050 居民企业资产划转特殊性税务处理企业所得税申报表

            #region A109051 A018705关联企业应纳税所得额分配及占比对应情况表 A018705 python_001
            if ((int)sv.Tag == 40000025)
            {
                if (tsbFormula.Checked)
                {  }
                // Column 2 IDs are checked from row 6 up to RowCount - 4, which leaves the last
                // three rows out.
                for (int i = 6; i < sv.RowCount - 3; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 2, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“第2列纳税人识别号”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
            }
            #endregion A109051 A018705关联企业应纳税所得额分配及占比对应情况表 A018705 python_001

            #region A109060分公司与合格持续经营分支机构统说明
            if ((int)sv.Tag == 40000026)
            {
                if (tsbFormula.Checked)
                {

                }
                // The head-office ID in row 3, column 4 is checked first. Every row from 6 to the
                // end is then checked in column 1.
                if (!FP_Str_Check.IsFitRule(sv, 3, 4, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“总机构纳税识别号”有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                for (int i = 6; i < sv.RowCount; i++)
                {
                    if (!FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, i, 1, 1))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n“分支机构纳税人识别号”纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                }
            }

            #endregion A109060分公司与合格持续经营分支机构统说明

            #region A120000 纳税人主要会计指标情况表
            if ((int)sv.Tag == 40000017)//
            {
                if (tsbFormula.Checked)
                {

                }

            }
            #endregion A120000 纳税人主要会计指标情况表

            #region A201000海外关联企业股权投资情况统计表
            if ((int)sv.Tag == 40000002)
            {
                if (tsbFormula.Checked)
                {

                }
                // The reporter and controlled-company IDs sit in column 8 of rows 4 and 6. The
                // currency in row 9, column 2 must not be blank after trimming.
                if(!FP_Str_Check.IsFitRule(sv, 4, 8, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n报告人纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                if(!FP_Str_Check.IsFitRule(sv, 6, 8, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n受控外国企业纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                } 
                if (string.IsNullOrEmpty(sv.Cells[9, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "记账本位货币不能为空，保存失败");
                    return false;
                }
            }
            #endregion A201000海外关联企业股权投资情况统计表


            if (tsbFormula.Checked == false)//添加这写检查的时候确保当前页面无数据时可以直接退出
            {
                // With tsbFormula unchecked, the tags in this list go on to StopCellEditing, and
                // every other tag returns true at once. For example, tag 40101010 returns here,
                // while tag 400000 goes on.
                if ((int)sv.Tag != 40000003 && (int)sv.Tag != 400000 && (int)sv.Tag != 40000005 && (int)sv.Tag != 40108010 && (int)sv.Tag != 40108020 && (int)sv.Tag != 40108030 && (int)sv.Tag != 40000014)
                {
                    return true;

                }
            }

            // Reached when tsbFormula is checked or the tag is in the list above. It ends any cell
            // edit still open in fpSpread1 before the method reports success.
            fpSpread1.StopCellEditing();

            return true;
        }

        #endregion 保存时的数据检测
    }
}
