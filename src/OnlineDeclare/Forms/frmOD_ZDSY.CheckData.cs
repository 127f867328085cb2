/*
 * Validates survey sheets before they are saved. Check_Data takes one FarPoint SheetView and
 * chooses its rule set from the integer in the sheet's Tag. It then reads fixed cell coordinates,
 * turning cell text into decimals through OD_DataConvert and testing for values through
 * FpSOperater.IsCellEmpty. Most failed rules show a MessageEx warning and return false straight
 * away, so the order of the rules decides which problem the user sees first. The method reads form
 * members but never changes them: the tsbFormula toggle gates the arithmetic checks, and the
 * helpers GetZycpyssxxbLJRowStartLJ, Get2019ZycpyssxxbLJRowStartLJ, GetZDSYNowMonthSQ25811 and
 * GetZDSYNowMonthSQ258 supply block starts and the conditions for the forecast bands. The current
 * clock date feeds the year labels used in some messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.DBUtility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Validates one survey sheet before saving, chosen by the integer in sv.Tag (801, 802,
        /// 803, 804, 805, 807, 815, 816, 817, 818 or 819). On the first failed rule it shows a
        /// warning and returns false, so only one problem is reported per save attempt. It returns
        /// true only if every rule for that sheet passes. Checks for 802, 803, 804, 805 and 807 run
        /// only while tsbFormula is checked. Checks for 815, 817, 818 and 819 always run.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any open cell editor first, so the Text values read below include what the
            // user just typed.
            this.fpSpread1.StopCellEditing();//停止日期选择框状态

            // These labels are declared before the try block because the later sheet blocks, which
            // sit outside it, read some of them. Each starts empty. It is set either from the
            // clock inside the try block or from header cells in the 816 and 818 blocks.
            string yearsOne = "";
            string yearsTwo = "";
            string yearsThree = "";//预测

            // The LastY pair is filled under the same February rule as yearsOne and yearsTwo, so
            // in any given month both pairs hold the same two year strings.
            string yearsOneLastY = "";
            string yearsTwoLastY = "";

            // Of the clock-based labels, yearsFourLJ and yearsFiveLJ are the ones placed into
            // messages, in the 804 block. yearsSixLJ is taken from a column header of sheet 816,
            // not from the clock.
            string yearsFourLJ = "";
            string yearsFiveLJ = "";
            string yearsSixLJ = "";
            string yearsOneLJ = "";
            string yearsTwoLJ = "";

            // yearsSevenLJ, yearsEightLJ and yearsBqsj hold header-cell text from sheets 816 and
            // 818. yearsEightLJ and yearsBqsj name the current and prior columns in the 818
            // messages.
            string yearsSevenLJ = "";
            string yearsEightLJ = "";
            string yearsBqsj = "";

            // yearsNine and yearsFour are set together with yearsThree, and only in months 3, 6, 9
            // and 12. In every other month all three remain empty strings.
            string yearsNine = "";
            string yearsFour = "";

            // The try block wraps only the 801 rules and the label setup. Every sheet block after
            // the catch runs without a handler, so a conversion or lookup that throws there goes
            // straight to the caller.
            try
            {
                // Sheet 801 carries the enterprise registration details. It reads only column 2,
                // row by row, and sheet row N is shown to the user as line N-2.
                if ((int)sv.Tag == 801)
                {
                    // In this method a false result from IsCellEmpty means the cell is blank, and
                    // true means it holds a value. Every "not empty" rule below depends on that
                    // reading.
                    if (!FpSOperater.IsCellEmpty(sv, 3, 2, 1))
                    {
                        // Each message names the sheet first, then gives the line number the user
                        // sees on the form. Returning right away means no later rule in this block
                        // is evaluated on this save attempt, even when other cells are also wrong.
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1行原纳税人识别号不能为空，保存失败!");
                        return false;
                    }
                    // Because the text is trimmed before it is measured, surrounding spaces do not
                    // count. A 15-character identifier typed with a trailing space still passes
                    // the length test below.
                    string yssbh = sv.Cells[3, 2].Text.Trim();
                    // Accepts either the 15-character or the 18-character identifier form,
                    // measured after trimming.
                    if (yssbh.Length != 15 && yssbh.Length != 18)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1行原纳税人识别号长度必须为15位或者18位，保存失败!");

                        return false;
                    }
                    // The "00" prefix ban applies only to the 18-character form. A 15-character
                    // value starting with "00" passes.
                    if (yssbh.Length == 18 && yssbh.Substring(0, 2) == "00")
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1行原纳税人识别号长度为18位时纳税人识别号前2位不能是“00”!");
                        return false;
                    }

                    // Blocks the save if the cell is blank or its trimmed length is neither 15 nor
                    // 18. A 15-character value passes even though the message mentions eighteen.
                    if (!FpSOperater.IsCellEmpty(sv, 4, 2, 1) || (sv.Cells[4, 2].Text.Trim().Length != 18 && sv.Cells[4, 2].Text.Trim().Length != 15))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第2行统一社会信用代码长度必须为十八位，保存失败!");
                        return false;
                    }

                    // From here, rows 5 to 9 are each required in turn. Row 10, the investor
                    // country, is never required on its own here. It is only tested against the
                    // registration type in row 8 further down.
                    if (!FpSOperater.IsCellEmpty(sv, 5, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第3行企业名称不能为空，保存失败!");
                        return false;
                    }
                    // Row 6 holds the industry classification code. Only its presence is tested,
                    // and its content is not compared with anything.
                    if (!FpSOperater.IsCellEmpty(sv, 6, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第4行国民经济行业类别代码不能为空，保存失败!");
                        return false;
                    }
                    //战略性新兴产业是否为空
                    if (!FpSOperater.IsCellEmpty(sv, 7, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第5行战略性新兴产业不能为空，如果不属于新兴产业，请选择最后一项“无新兴产业”，保存失败!");
                        return false;
                    }
                    // Row 8, the registration type, must be filled here. Its first character is
                    // read three more times below, for the row 10 rule, the row 19 rule and the
                    // country lookup, and each of those reads has its own blank guard before
                    // Substring.
                    if (!FpSOperater.IsCellEmpty(sv, 8, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行企业工商登记注册类型代码不能为空！，保存失败!");
                        return false;
                    }
                    // Only presence is tested for the registration date in row 9. Sheet 815 also
                    // compares the year of its registration date with the current year, but this
                    // sheet does not.
                    if (!FpSOperater.IsCellEmpty(sv, 9, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第7行企业工商营业执照的登记时间不能为空，保存失败!");
                        return false;
                    }
                    // Substring(0, 1) needs at least one character, which is why the emptiness
                    // guard comes first. A blank cell skips this rule.
                    if (!String.IsNullOrEmpty(sv.Cells[8, 2].Text.Trim()))
                    {
                        // For example, a type text starting with "1" fails if row 10 holds any
                        // text, while a type starting with "3" may name a country there. Only the
                        // first character is compared, so the rest of the option text has no
                        // effect on this rule.
                        string qyjjlxsz1 = sv.Cells[8, 2].Text.Trim().Substring(0, 1);
                        // When the registration type code starts with anything other than 2 or 3,
                        // the investor country or region in row 10 must stay blank.
                        if (qyjjlxsz1 != "2" && qyjjlxsz1 != "3")
                        {
                            if (!string.IsNullOrEmpty(sv.Cells[10, 2].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行“企业工商登记注册类型代码”不是2或3开头时第8行“主要投资方所属国家或地区”必须为空，保存失败!");
                                return false;
                            }
                        }
                    }
                    // Row 11, the group status, is required here. Row 12 depends on the exact row
                    // 11 answer and is checked near the end of this block, after the country
                    // rules.
                    if (!FpSOperater.IsCellEmpty(sv, 11, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第9行集团公司情况不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 13, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第11行企业财务核算方式及报表期不能为空！，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 14, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第12行增值税缴纳方式不能为空！，保存失败!");
                        return false;
                    }

                    if (!FpSOperater.IsCellEmpty(sv, 15, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第13行增值税出口退税方式不能为空，保存失败!");
                        return false;
                    }

                    // Row 16 gets no check of its own in this block. Row 17, the consumption-tax
                    // method, is required, and its answer then decides whether row 18 must stay
                    // blank or be filled.
                    if (!FpSOperater.IsCellEmpty(sv, 17, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第15行消费税缴纳方式不能为空，保存失败!");
                        return false;
                    }
                    // Only the first character of the selected option is compared, so "0 ..."
                    // means no consumption tax is paid, and then the main item in row 18 must be
                    // blank.
                    if (!string.IsNullOrEmpty(sv.Cells[17, 2].Text.Trim()))
                    {
                        // For example, "0 不缴纳消费税" gives "0", so any text in row 18 then fails. A
                        // row 17 text starting with "1" skips this rule and meets the fill rule
                        // for row 18 later on.
                        string szXflmpjs = sv.Cells[17, 2].Text.Trim().Substring(0, 1);
                        string szXflmpdm = sv.Cells[18, 2].Text.Trim();
                        if (szXflmpjs == "0" && !string.IsNullOrEmpty(szXflmpdm))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n如果第15行选择了“0 不缴纳消费税”第16行“消费税主要品目”应为空，保存失败!");
                            return false;
                        }
                    }

                    if (!String.IsNullOrEmpty(sv.Cells[8, 2].Text.Trim()))
                    {
                        // A blank row 8 never reaches this line, because the guard above fails
                        // first. In that case this rule leaves row 19 optional, whatever else the
                        // sheet holds.
                        string qyjjlxsz = sv.Cells[8, 2].Text.Trim().Substring(0, 1);
                        // Row 19 is required for every registration type except those whose code
                        // starts with "4".
                        if (qyjjlxsz != "4")
                        {
                            if (!FpSOperater.IsCellEmpty(sv, 19, 2, 1))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n如果第6行第一位是不等于“4”第17行企业所得税缴纳方式不能为空，保存失败!");
                                return false;
                            }
                        }
                    }
                    // Rows 20, 23, 25, 28, 29, 31, 32, 33 and 35 are required without condition
                    // from here on. Rows 24, 26, 27, 30 and 34 are not checked in this block. Rows
                    // 21 and 22 become required only for income-tax codes other than "00".
                    if (!FpSOperater.IsCellEmpty(sv, 20, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第18行企业所得税优惠政策形式不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 23, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行执行企业会计制度或准则不能为空！，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 25, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第23行企业规模（工业和信息化部标准）不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 28, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第26行法定代表人不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 29, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第27行财务负责人不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 31, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第29行填报人联系电话不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 32, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第30行企业地址不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 33, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第31行采集级次不能为空，保存失败!");
                        return false;
                    }
                    if (!FpSOperater.IsCellEmpty(sv, 35, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第33行上市公司上市地区不能为空，保存失败!");
                        return false;
                    }
                    // Row 35 is known to be filled here, so taking its first character cannot
                    // fail.
                    if (FpSOperater.IsCellEmpty(sv, 35, 2, 1))
                    {
                        string szFjdm = sv.Cells[35, 2].Text.Trim().Substring(0, 1);
                        // Every listed area needs a stock code in row 36, while option "0" needs
                        // none.
                        if (szFjdm != "0")//上市公司上市地区:0非上市公司
                        {
                            if (!FpSOperater.IsCellEmpty(sv, 36, 2, 1))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第34行填写上市公司上市地区必须填写上市股票代码！，保存失败!");
                                return false;
                            }
                        }
                        // Options "1" and "2" also require the code to be exactly 6 characters
                        // after trimming. For example, "600000" passes and "60000" fails.
                        if (szFjdm == "1" || szFjdm == "2")
                        {
                            if (!(sv.Cells[36, 2].Text.Trim().Length == 6))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第34行深市、沪市上市公司的股票代码必须为6位，保存失败!");
                                return false;
                            }
                        }
                    }

                    //外资外国企业的区分 注册类型在第6行2开头3开头区分，8行投资方所属国家或地区
                    if (!string.IsNullOrEmpty(sv.Cells[8, 2].Text.Trim()) && !string.IsNullOrEmpty(sv.Cells[10, 2].Text.Trim()))
                    {
                        // Only the leading characters "2" and "3" have rules below. Any other
                        // leading character still runs the country lookup, but no comparison
                        // follows, so the code found is not used.
                        string szQyzccslx = sv.Cells[8, 2].Text.Trim().Substring(0, 1);
                        // The untrimmed text is split on single spaces and its first token is
                        // passed to the lookup. "X Y" looks up "X", while a text with a leading
                        // space gives an empty first token.
                        string szZyjsfszdd = sv.Cells[10, 2].Text;
                        string[] mc = szZyjsfszdd.Split(' ');
                        // The lookup result is used without a null test, so an unrecognised name
                        // makes this line throw. The catch below rethrows that exception to the
                        // caller.
                        string szCountryCode = BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(mc[0]).gjdm;
                        string szZyjsfszddMark = sv.Cells[10, 2].Text.Trim();
                        // Registration type "2" accepts only the three codes listed. Registration
                        // type "3" rejects those three codes and also "156".
                        if (szQyzccslx == "2")
                        {
                            if (string.IsNullOrEmpty(szZyjsfszddMark))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行注册类型为港澳台及外商投资企业，必须填写8栏主要投资方所属国家或地区，保存失败!");

                                return false;
                            }
                            // For example, a lookup giving "156" fails for type "2", because it is
                            // not one of the three accepted codes. It would also fail for type "3"
                            // under the rule below, so "156" is accepted by neither type.
                            if (szCountryCode != "344" && szCountryCode != "446" && szCountryCode != "158")//344香港;446澳门;158台湾
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行注册类型为港澳台的企业，第8行投资方所属国家或地区只能选择为港澳台，保存失败!");

                                return false;
                            }
                        }
                        if (szQyzccslx == "3")
                        {
                            if (string.IsNullOrEmpty(szZyjsfszddMark))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行注册类型为港澳台及外商投资企业，必须填写8行主要投资方所属国家或地区，保存失败!");
                                return false;
                            }
                            if (szCountryCode == "344" || szCountryCode == "446" || szCountryCode == "158" || szCountryCode == "156")
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行注册类型为外资或外国企业的企业，第8行投资方所属国家或地区只能选择外国，保存失败!");
                                return false;
                            }
                        }
                        if (szQyzccslx == "2")
                        {
                            if (string.IsNullOrEmpty(szZyjsfszddMark))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行注册类型为港澳台的企业，必须填写8行主要投资方所属国家或地区，保存失败!");
                                return false;
                            }
                        }
                    }
                    // Exact full-text comparison, including the code and the space. Any other
                    // selection, including a blank one, makes row 12 required.
                    string szGl = sv.Cells[11, 2].Text.Trim();
                    if (szGl != "1 非集团隶属关系的一般企业")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 12, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第10行“所属企业集团”不能为空，保存失败!");
                            return false;
                        }
                    }

                    // Here IsCellEmpty true means row 17 is filled. Any consumption-tax option
                    // other than the exact "0 不缴纳消费税" text then requires row 18.
                    if (FpSOperater.IsCellEmpty(sv, 17, 2, 1) && sv.Cells[17, 2].Text != "0 不缴纳消费税")
                    {
                        // The comparison uses the untrimmed text, so the option with a trailing
                        // space counts as a different option. For example, a row 17 text starting
                        // with "1" and a blank row 18 fails here, while "0 不缴纳消费税" with a blank
                        // row 18 passes.
                        if (!FpSOperater.IsCellEmpty(sv, 18, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第15行消费税缴纳方式不为空时第16行，保存失败!");
                            return false;
                        }
                    }

                    // Substring(0, 1) throws when the trimmed text is shorter. Row 13 is already
                    // required above. Row 19 may be blank, and then the row 19 rules below are skipped.
                    string szZcxsz = sv.Cells[13, 2].Text.Trim().Substring(0, 1);
                    // Row 19 is trimmed and then cut to its first two characters. For example, "21
                    // ..." becomes "21", while a one- or two-character value is kept whole and
                    // compared as it is.
                    string szZhssxfx = sv.Cells[19, 2].Text.Trim();
                    if (szZhssxfx.Length > 2) szZhssxfx = szZhssxfx.Substring(0, 2);
                    List<string> Enum3 = new List<string>() { "14",
                                                                        "15",
                                                                        "16",
                                                                        "24",
                                                                        "25",
                                                                        "26",
                                                                        "41",
                                                                        "42",
                                                                        ""};//创业投资企业名单

                    // qyscszssxsz holds the same two-character income-tax code under a second
                    // name. Only the heading-code test below reads it.
                    string qyscszssxsz = szZhssxfx;
                    List<string> Enum4 = new List<string>() { "10",
                                                                        "20",
                                                                        "30",
                                                                        "40"};//上级选项

                    // Codes 10, 20, 30 and 40 are group headings in the option list and cannot be
                    // chosen as the answer.
                    if (!String.IsNullOrEmpty(qyscszssxsz) && Enum4.Contains(qyscszssxsz))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第17行企业所得税缴纳方式不能选择代码为10、20、30、40的选项，这些是上级选项，保存失败!");

                        return false;
                    }

                    // Any income-tax option other than "00" requires the row 21 relation and the
                    // row 22 reporting period.
                    if (!string.IsNullOrEmpty(szZhssxfx) && szZhssxfx != "00")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 21, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n企业所得税纳税人必须填写企业所得税国、地税征收隶属关系;第19行“企业所得税国、地税征收隶属关系”不能为空，保存失败!");
                            return false;
                        }
                    }

                    // When row 19 is blank, szZhssxfx is empty, and both this test and the one
                    // above are skipped. Rows 21 and 22 then stay optional.
                    if (!string.IsNullOrEmpty(szZhssxfx) && szZhssxfx != "00")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 22, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n企业所得税纳税人必须填写企业所得税申报周期,第20行“企业所得税申报周期”不能为空，保存失败!");
                            return false;
                        }
                    }
                }

                // The reporting year rolls over in February. A survey filled in January still
                // belongs to the previous year. For example, in January 2024 yearsOne is "2023年"
                // and yearsTwo is "2022年". In February 2024 they are "2024年" and "2023年".
                if (ConvertEx.ToInt(DateTime.Now.Month) >= 2)
                {
                    yearsOne = string.Format("{0}年", DateTime.Now.Year);
                    yearsTwo = string.Format("{0}年", DateTime.Now.Year - 1);
                }
                else
                {
                    yearsOne = string.Format("{0}年", DateTime.Now.Year - 1);
                    yearsTwo = string.Format("{0}年", DateTime.Now.Year - 2);
                }
                // The months that use the current year and the prior year are the same as for
                // yearsOne and yearsTwo. For example, March 2024 gives "2024年" and "2023年".
                if (ConvertEx.ToInt(DateTime.Now.Month) >= 2)
                {
                    yearsOneLastY = string.Format("{0}年", DateTime.Now.Year);
                    yearsTwoLastY = string.Format("{0}年", DateTime.Now.Year - 1);
                }
                else
                {
                    yearsOneLastY = string.Format("{0}年", DateTime.Now.Year - 1);
                    yearsTwoLastY = string.Format("{0}年", DateTime.Now.Year - 2);
                }

                // The LJ labels follow the same February rollover. yearsFourLJ and yearsFiveLJ are
                // later inserted into the 804 messages as the current and prior cumulative
                // columns.
                if (ConvertEx.ToInt(DateTime.Now.Month) >= 2)
                {
                    // For example, March 2024 gives yearsOneLJ "2024年(01- 月累计)" and yearsFourLJ
                    // "2024年". yearsTwoLJ and yearsFiveLJ carry 2023.
                    yearsOneLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year);
                    yearsTwoLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 1);

                    yearsFourLJ = string.Format("{0}年", DateTime.Now.Year);
                    yearsFiveLJ = string.Format("{0}年", DateTime.Now.Year - 1);

                }
                else
                {
                    // In January 2024 these become "2023年(01- 月累计)" and "2022年(01- 月累计)". The
                    // plain labels become "2023年" and "2022年", so the 804 messages name the year
                    // before.
                    yearsOneLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 1);
                    yearsTwoLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 2);
                    yearsFourLJ = string.Format("{0}年", DateTime.Now.Year - 1);
                    yearsFiveLJ = string.Format("{0}年", DateTime.Now.Year - 2);
                }
                // Forecast labels are set only in months 3, 6, 9 and 12, and stay empty in all
                // other months. In December the forecast quarter is Q1 of the next year. For
                // example, December 2024 gives "2025年1-3月预测".
                if (ConvertEx.ToInt(DateTime.Now.Month) == 3)
                {
                    // March forecasts the following quarter, April to June, of the same year. For
                    // example, March 2024 gives "2024年4-6月预测", "2024年全年预测" and "2023年全年实际".
                    yearsThree = string.Format("{0}年4-6月预测", DateTime.Now.Year);
                    yearsNine = string.Format("{0}年全年预测", DateTime.Now.Year);
                    yearsFour = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }
                else if (ConvertEx.ToInt(DateTime.Now.Month) == 6)
                {
                    // June 2024 gives "2024年7-9月预测". The full-year forecast and the prior-year
                    // actual keep the same years as in March.
                    yearsThree = string.Format("{0}年7-9月预测", DateTime.Now.Year);
                    yearsNine = string.Format("{0}年全年预测", DateTime.Now.Year);
                    yearsFour = string.Format("{0}年全年实际", DateTime.Now.Year - 1);

                }
                else if (ConvertEx.ToInt(DateTime.Now.Month) == 9)
                {
                    // September 2024 gives "2024年10-12月预测", together with "2024年全年预测" and
                    // "2023年全年实际".
                    yearsThree = string.Format("{0}年10-12月预测", DateTime.Now.Year);
                    yearsNine = string.Format("{0}年全年预测", DateTime.Now.Year);
                    yearsFour = string.Format("{0}年全年实际", DateTime.Now.Year - 1);

                }
                else if (ConvertEx.ToInt(DateTime.Now.Month) == 12)
                {
                    yearsThree = string.Format("{0}年1-3月预测", DateTime.Now.Year + 1);
                    yearsNine = string.Format("{0}年全年预测", DateTime.Now.Year + 1);
                    // In December, yearsFour still uses the current year minus one, while
                    // yearsNine moves on to the next year. For example, December 2024 gives
                    // "2025年全年预测" and "2023年全年实际".
                    yearsFour = string.Format("{0}年全年实际", DateTime.Now.Year - 1);

                }
            }

            catch (Exception ex)
            {
                // Rethrows to the caller, so a conversion or lookup failure in the 801 block ends
                // validation without returning a result.
                throw ex;
            }

            // Sheet 815 is the newer registration layout. It uses the same "sheet row minus 2"
            // line numbering, with column 2 holding the answers.
            if ((int)sv.Tag == 815)
            {
                // The three investment ratios are read before any other check. Blank cells are
                // assumed to convert to zero through GetDecimalFromCellText.
                decimal tzbl1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
                decimal tzbl2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text);
                decimal tzbl3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                // Sheet 815 also keeps the identifier in row 3. The length rule and the "00"
                // prefix rule below match the 801 rules, down to the 15-or-18 choice and the
                // trimming.
                if (!FpSOperater.IsCellEmpty(sv, 3, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1行统一社会信用代码（纳税人识别号）不能为空，保存失败!");
                    return false;
                }
                string nsrsbh = sv.Cells[3, 2].Text.Trim();
                if (nsrsbh.Length != 15 && nsrsbh.Length != 18)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1行统一社会信用代码（纳税人识别号）长度必须为15位或者18位，保存失败!");
                    return false;
                }
                if (nsrsbh.Length == 18 && nsrsbh.Substring(0, 2) == "00")
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1行统一社会信用代码（纳税人识别号）长度为18位时纳税人识别号前2位不能是“00”!");
                    return false;
                }
                // Rows 4 to 7 are required in order. Row 6, the registration type, then drives the
                // investor-country rule and the income-tax rules further down.
                if (!FpSOperater.IsCellEmpty(sv, 4, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第2行企业名称不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 5, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第3行国民经济行业类别不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 6, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第4行企业登记注册类型不能为空！，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 7, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第5行企业营业执照的登记时间不能为空，保存失败!");
                    return false;
                }
                // Only the year is compared. A registration date later in the current year still
                // passes, and only a date in a future year is rejected.
                if (Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 2].Text)).Year > DateTime.Now.Year)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第5行企业营业执照的登记时间应在{DateTime.Now.Year}年之前登记!");
                    return false;
                }
                // As on sheet 801, a blank row 6 skips this rule. For example, a type starting
                // with "1" fails if row 8 holds any country text, while types starting with "2" or
                // "3" may fill it.
                if (!string.IsNullOrEmpty(sv.Cells[6, 2].Text.Trim()))
                {
                    string qyzclx = sv.Cells[6, 2].Text.Trim().Substring(0, 1);
                    if (qyzclx != "2" && qyzclx != "3" && !string.IsNullOrEmpty(sv.Cells[8, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第4行“企业登记注册类型”不是2或3开头时第6行“主要投资方所属国家或地区”必须为空，保存失败!");
                        return false;
                    }
                }
                // Ratios are fractions of one. For example, 0.5 + 0.3 + 0.3 = 1.1 fails, while 0.5
                // + 0.5 + 0 = 1 passes.
                if (tzbl1 + tzbl2 + tzbl3 > 1)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n投资比例之和“第7行+第8行+第9行”应<=1，保存失败!");
                    return false;
                }
                // Row 15, the group status, and row 12, the mixed-ownership type, are required
                // before the head-office pair in rows 13 and 14 is examined.
                if (!FpSOperater.IsCellEmpty(sv, 15, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第13行集团公司情况不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 12, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第10行“混合所有制企业所属经济类型”不能为空，保存失败!");
                    return false;
                }
                // When the head-office name in row 13 is filled, the head-office identifier in row
                // 14 becomes required and must satisfy NsrsbhIsFitRule.
                if (FpSOperater.IsCellEmpty(sv, 13, 2, 1))
                {
                    if (!FpSOperater.IsCellEmpty(sv, 14, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第11行“总机构名称”不为空时第12行“总机构统一社会信用代码（纳税人识别号）”不能为空！，保存失败!");
                        return false;
                    }
                }
                // This guard tests the trimmed text of row 13, while the test above uses
                // IsCellEmpty. When row 13 holds text, row 14 must also pass NsrsbhIsFitRule, and
                // the message for that rule asks for 15 or 18 characters.
                if (!string.IsNullOrEmpty(sv.Cells[13, 2].Text.Trim()))
                {
                    if (!FP_Str_Check.NsrsbhIsFitRule(sv.Cells[14, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第12行“总机构统一社会信用代码（纳税人识别号）”应为十五位或十八位！，保存失败!");
                        return false;
                    }
                }
                // Rows 17 to 21 are required in order. The first character of row 21 then decides
                // whether row 22, the main consumption-tax item, must stay blank.
                if (!FpSOperater.IsCellEmpty(sv, 17, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第15行增值税缴纳方式不能为空！，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 18, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第16行“增值税优惠政策形式”不能为空！，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 19, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第17行增值税出口退税方式不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 20, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第18行“增值税申报周期”不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 21, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第19行消费税缴纳方式不能为空，保存失败!");
                    return false;
                }
                if (!string.IsNullOrEmpty(sv.Cells[21, 2].Text.Trim()))
                {
                    // For example, a row 21 text starting with "0" fails if row 22 holds any text.
                    // With a blank row 22 it passes, and other leading characters are left to the
                    // later fill rule.
                    string xfsjnfs = sv.Cells[21, 2].Text.Trim().Substring(0, 1);
                    string xfszypm = sv.Cells[22, 2].Text.Trim();
                    if (xfsjnfs == "0" && !string.IsNullOrEmpty(xfszypm))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n如果第19行选择了“0 不缴纳消费税”第20行“消费税主要品目”应为空，保存失败!");
                        return false;
                    }
                }
                // As in sheet 801, registration types whose code starts with "4" are the only ones
                // allowed to leave the income-tax method blank.
                if (!string.IsNullOrEmpty(sv.Cells[6, 2].Text.Trim()))
                {
                    string zclxsw = sv.Cells[6, 2].Text.Trim().Substring(0, 1);
                    if (zclxsw != "4")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 23, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n如果第4行“企业登记注册类型”第一位是不等于“4”第21行企业所得税缴纳方式不能为空，保存失败!");
                            return false;
                        }
                    }
                }
                // This check follows the type-dependent one and has no condition. Together they
                // leave row 23 required whatever row 6 holds.
                if (!FpSOperater.IsCellEmpty(sv, 23, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行企业所得税缴纳方式不能为空，保存失败!");
                    return false;
                }
                string szDm;
                // Code "00" means the enterprise does not pay income tax. Row 24 (preferential
                // policy) must then be blank, and for any other code it must be filled.
                if (FpSOperater.IsCellEmpty(sv, 23, 2, 1))
                {
                    // Substring(0, 2) needs at least two characters after trimming, so a
                    // one-character value in row 23 throws here. No catch surrounds this block.
                    szDm = sv.Cells[23, 2].Text.Trim().Substring(0, 2);
                    if (szDm == "00")
                    {
                        // Here IsCellEmpty returning true means row 24 holds a value, and that is
                        // the failing case for code "00". For example, "00 ..." with row 24 filled
                        // fails here, while "21 ..." with row 24 blank fails at the next test.
                        if (FpSOperater.IsCellEmpty(sv, 24, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行“企业所得税缴纳方式”为“00 非企业所得税纳税人”则第22行企业所得税优惠政策形式必须为空，保存失败!");
                            return false;
                        }
                    }
                    if (szDm != "00")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 24, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行“企业所得税缴纳方式”不为“00 非企业所得税纳税人”则第22行企业所得税优惠政策形式不能为空，保存失败!");
                            return false;
                        }
                    }
                }
                // A non-"00" code also requires the row 25 reporting period. The heading codes 10,
                // 20, 30 and 40 are rejected, because only detailed options are allowed.
                if (FpSOperater.IsCellEmpty(sv, 23, 2, 1))
                {
                    szDm = sv.Cells[23, 2].Text.Trim().Substring(0, 2);
                    if (szDm != "00")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 25, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行“企业所得税缴纳方式”不为“00 非企业所得税纳税人”必须填写第23行企业所得税申报周期，保存失败!");
                            return false;
                        }
                    }
                    // For example, "10 ..." first has to get past the row 25 fill rule and then
                    // fails here. A detailed code such as "11" passes both tests when row 25 is
                    // filled.
                    if (szDm == "10" || szDm == "20" || szDm == "30" || szDm == "40")
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行“企业所得税缴纳方式”代码不能为“10、20、30、40”，应选择详细内容，保存失败!");
                        return false;
                    }
                }
                // Rows 26 and 27 are required. The two-character code of row 27 then decides what
                // row 28, the stock code, must hold.
                if (!FpSOperater.IsCellEmpty(sv, 26, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第24行企业规模（工业和信息化部标准）不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 27, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第25行上市公司上市地区不能为空，保存失败!");
                    return false;
                }
                // Listing area codes here are two characters. "01" means not listed and forbids a
                // stock code. "02" and "03" need a 6-character code. Every other code needs some
                // stock code.
                if (FpSOperater.IsCellEmpty(sv, 27, 2, 1))
                {
                    // Like row 23, row 27 must have at least two characters, or Substring throws.
                    // For example, "02 ..." with a five-character code fails, "04 ..." needs some
                    // stock code, and "01 ..." fails when row 28 holds any text.
                    szDm = sv.Cells[27, 2].Text.Trim().Substring(0, 2);
                    if (szDm != "01")
                    {
                        if (!FpSOperater.IsCellEmpty(sv, 28, 2, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第25行填写上市公司上市地区必须填写上市股票代码！，保存失败!");
                            return false;
                        }
                    }
                    if (szDm == "02" || szDm == "03")
                    {
                        if (!(sv.Cells[28, 2].Text.Trim().Length == 6))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第25行上市公司上市地区选择深市、沪市上市公司的股票代码必须为6位，保存失败!");
                            return false;
                        }
                    }
                    if (szDm == "01")
                    {
                        if (!string.IsNullOrEmpty(sv.Cells[28, 2].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第25行上市公司上市地区选择“01 非上市公司”股票代码必须为空，保存失败!");
                            return false;
                        }
                    }
                }
                // Exact text comparison with the full option label. Only that option forbids
                // filling the main export country in row 30.
                if (sv.Cells[29, 2].Text == "000000 否，不是自贸区企业")
                {
                    if (!string.IsNullOrEmpty(sv.Cells[30, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第27行“是否自贸区企业”选择“000000 否，不是自贸区企业”不能填写主要出口国家（地区）！，保存失败!");
                        return false;
                    }
                }
                // The export country may never be the home country, whatever the free-trade-zone
                // answer is.
                if (sv.Cells[30, 2].Text == "中华人民共和国")
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请正确填写主要出口国家（地区）,出口国家不能是“中华人民共和国”！，保存失败!");
                    return false;
                }
                // Rows 31 to 34 and 36 to 39 are required next, in that order. Row 35 is not
                // checked anywhere in this block.
                if (!FpSOperater.IsCellEmpty(sv, 31, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第29行“企业财务核算方式及报表期”不能为空！，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 32, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第30行执行企业会计制度或准则不能为空！，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 33, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第31行法定代表人不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 34, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第32行财务负责人不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 36, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第34行填报人联系电话不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 37, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第35行“企业注册地址”不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 38, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第36行“企业经营状态”不能为空，保存失败!");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 39, 2, 1))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第37行采集级次不能为空，保存失败!");
                    return false;
                }
                // Same country rule as sheet 801, applied to rows 6 and 8 of this layout. The
                // lookup again uses the first space-separated token of the country text.
                if (!string.IsNullOrEmpty(sv.Cells[6, 2].Text.Trim()) && !string.IsNullOrEmpty(sv.Cells[8, 2].Text.Trim()))
                {
                    // As on sheet 801, the first token of the untrimmed country text is looked up
                    // and .gjdm is read from the result without a null test. Here no catch
                    // surrounds the call, so any exception reaches the caller.
                    string djzclx = sv.Cells[6, 2].Text.Trim().Substring(0, 1);
                    string tzfszd = sv.Cells[8, 2].Text;
                    string[] gjmc = tzfszd.Split(' ');
                    string gjdm = BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(gjmc[0]).gjdm;
                    string tzfszdMark = sv.Cells[8, 2].Text.Trim();
                    if (djzclx == "2")
                    {
                        if (string.IsNullOrEmpty(tzfszdMark))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行企业登记注册类型为港澳台及外商投资企业，必须填写第8行主要投资方所属国家或地区，保存失败!");
                            return false;
                        }
                        if (gjdm != "344" && gjdm != "446" && gjdm != "158")
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行企业登记注册类型为港澳台的企业，第8行投资方所属国家或地区只能选择为港澳台，保存失败!");
                            return false;
                        }
                    }
                    if (djzclx == "3")
                    {
                        if (string.IsNullOrEmpty(tzfszdMark))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行企业登记注册类型为港澳台及外商投资企业，必须填写第8行主要投资方所属国家或地区，保存失败!");
                            return false;
                        }
                        if (gjdm == "344" || gjdm == "446" || gjdm == "158" || gjdm == "156")
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行企业登记注册类型为外资或外国企业的企业，第8行投资方所属国家或地区只能选择外国，保存失败!");
                            return false;
                        }
                    }
                    if (djzclx == "2")
                    {
                        if (string.IsNullOrEmpty(tzfszdMark))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第6行企业登记注册类型为港澳台的企业，必须填写第8行主要投资方所属国家或地区，保存失败!");
                            return false;
                        }
                    }
                }
                // Any group status other than the exact text "1 非集团隶属关系的一般企业" requires row 15 to
                // be filled.
                string jtgsqk = sv.Cells[15, 2].Text.Trim();
                if (jtgsqk != "1 非集团隶属关系的一般企业")
                {
                    if (!FpSOperater.IsCellEmpty(sv, 15, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第13行“所属企业集团”不能为空，保存失败!");
                        return false;
                    }
                }
                // Row 19 is required above, so this rule depends only on whether its exact,
                // untrimmed text equals "0 不缴纳消费税". Any other text makes row 20 required.
                if (FpSOperater.IsCellEmpty(sv, 19, 2, 1) && sv.Cells[19, 2].Text != "0 不缴纳消费税")
                {
                    if (!FpSOperater.IsCellEmpty(sv, 20, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第17行消费税缴纳方式不为空时第18行不能为空，保存失败!");
                        return false;
                    }
                }
                // Row 23 is required earlier, but it must still have at least two characters for
                // Substring(0, 2).
                string qysdsjnfs = sv.Cells[23, 2].Text.Trim().Substring(0, 2);
                // For example, a row 23 value "30 ..." gives "30" and fails here, even after
                // passing the preferential-policy rules above.
                List<string> sjxx = new List<string>() { "10", "20", "30", "40" };
                if (!string.IsNullOrEmpty(qysdsjnfs) && sjxx.Contains(qysdsjnfs))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第21行企业所得税缴纳方式不能选择代码为10、20、30、40的选项，这些是上级选项，保存失败!");
                    return false;
                }
                // This takes the same two characters as qysdsjnfs again. Any code except "00"
                // makes row 25, the income-tax reporting period, required.
                if (sv.Cells[23, 2].Text.Trim().Substring(0, 2) != "00")
                {
                    if (!FpSOperater.IsCellEmpty(sv, 25, 2, 1))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n企业所得税纳税人必须填写第23行企业所得税申报周期，保存失败!");
                        return false;
                    }
                }
            }

            // Only captures the column header texts of sheet 816. The same values are read again
            // inside its own validation block below.
            if ((int)sv.Tag == 816)
            {

                yearsSixLJ = sv.Cells[4, 3].Text;
                yearsSevenLJ = sv.Cells[4, 5].Text;

            }
            // All arithmetic cross-checks for 802, 807, 803, 804 and 805 depend on this toggle.
            // With it unchecked, those sheets save without them.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 802)
                {
                    // Checks the four value columns, 3 to 6, one at a time. The first column that
                    // breaks a rule stops the save.
                    for (int xiabiao = 0; xiabiao < 4; xiabiao++)
                    {
                        // All row values for one column are read before any rule runs, and then
                        // every rule is tested on that column. xiabiao 0 to 3 stands for columns 3
                        // to 6.
                        decimal r13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, xiabiao + 3].Text);
                        decimal r14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, xiabiao + 3].Text);
                        decimal r15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, xiabiao + 3].Text);
                        decimal r16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, xiabiao + 3].Text);
                        decimal r17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, xiabiao + 3].Text);
                        decimal r18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, xiabiao + 3].Text);
                        decimal r19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, xiabiao + 3].Text);
                        decimal r22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, xiabiao + 3].Text);
                        decimal r23 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, xiabiao + 3].Text);
                        decimal r24 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, xiabiao + 3].Text);
                        decimal r25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, xiabiao + 3].Text);
                        decimal r26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, xiabiao + 3].Text);
                        decimal r27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, xiabiao + 3].Text);
                        decimal r29 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, xiabiao + 3].Text);
                        decimal r32 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, xiabiao + 3].Text);
                        decimal r34 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, xiabiao + 3].Text);
                        decimal r35 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, xiabiao + 3].Text);
                        decimal r36 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, xiabiao + 3].Text);
                        decimal r37 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, xiabiao + 3].Text);
                        decimal r38 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, xiabiao + 3].Text);
                        decimal r39 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, xiabiao + 3].Text);
                        decimal r40 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, xiabiao + 3].Text);
                        decimal r41 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, xiabiao + 3].Text);
                        decimal r42 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, xiabiao + 3].Text);
                        decimal r43 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, xiabiao + 3].Text);
                        decimal r44 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, xiabiao + 3].Text);
                        decimal r45 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, xiabiao + 3].Text);
                        decimal r46 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[46, xiabiao + 3].Text);
                        decimal r48 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[48, xiabiao + 3].Text);
                        decimal r49 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[49, xiabiao + 3].Text);
                        decimal r50 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[50, xiabiao + 3].Text);
                        decimal r51 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[51, xiabiao + 3].Text);
                        decimal r52 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, xiabiao + 3].Text);
                        decimal r53 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, xiabiao + 3].Text);
                        decimal r54 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[54, xiabiao + 3].Text);
                        decimal r55 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[55, xiabiao + 3].Text);
                        decimal r56 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[56, xiabiao + 3].Text);
                        decimal r57 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[57, xiabiao + 3].Text);
                        decimal r65 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[65, xiabiao + 3].Text);
                        decimal r64 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[64, xiabiao + 3].Text);
                        decimal r68 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[68, xiabiao + 3].Text);
                        decimal r69 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[69, xiabiao + 3].Text);
                        decimal r70 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[70, xiabiao + 3].Text);
                        decimal r71 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, xiabiao + 3].Text);
                        decimal r72 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[72, xiabiao + 3].Text);
                        decimal r73 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[73, xiabiao + 3].Text);
                        decimal r74 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[74, xiabiao + 3].Text);
                        decimal r75 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[75, xiabiao + 3].Text);
                        decimal r120 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[120, xiabiao + 3].Text);
                        decimal r121 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[121, xiabiao + 3].Text);
                        decimal r122 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[122, xiabiao + 3].Text);
                        decimal r123 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[123, xiabiao + 3].Text);
                        decimal r124 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[124, xiabiao + 3].Text);
                        decimal r125 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[125, xiabiao + 3].Text);
                        decimal r126 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[126, xiabiao + 3].Text);
                        decimal r127 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[127, xiabiao + 3].Text);
                        decimal r128 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[128, xiabiao + 3].Text);
                        decimal r129 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[129, xiabiao + 3].Text);
                        decimal r131 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[131, xiabiao + 3].Text);
                        decimal r132 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[132, xiabiao + 3].Text);
                        decimal r133 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[133, xiabiao + 3].Text);
                        decimal r134 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[134, xiabiao + 3].Text);
                        decimal r135 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[135, xiabiao + 3].Text);
                        decimal r159 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[159, xiabiao + 3].Text);
                        decimal r160 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[160, xiabiao + 3].Text);
                        decimal r161 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[161, xiabiao + 3].Text);
                        decimal r149 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[149, xiabiao + 3].Text);
                        decimal r150 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[150, xiabiao + 3].Text);
                        decimal r181 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[181, xiabiao + 3].Text);
                        decimal r182 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[182, xiabiao + 3].Text);
                        decimal r191 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[191, xiabiao + 3].Text);
                        decimal r192 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[192, xiabiao + 3].Text);
                        decimal r193 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[193, xiabiao + 3].Text);
                        decimal r108 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[108, xiabiao + 3].Text);
                        decimal r110 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[110, xiabiao + 3].Text);
                        decimal r111 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[111, xiabiao + 3].Text);

                        // Each "≥" rule says a total row must be at least the sum of its
                        // sub-items. Message line numbers are sheet row indexes minus 2. For
                        // example, r13 appears as 第11行.
                        if (r13 < r14 + r15 + r16 + r17 + r18 + r19)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第11行≥第12行+第13行+第14行+第15行+第16行+第17行");
                            return false;
                        }
                        // Unlike sheet 807, the sums on this sheet have no rounding margin. For
                        // example, row 22 = 100 with parts 40, 30, 20, 5 and 5 passes, but parts
                        // summing to 100.01 fail.
                        if (r22 < r23 + r24 + r25 + r26 + r27)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第20行≥第21行+第22行+第23行+第24行+第25行");
                            return false;
                        }
                        // The sub-items are not consecutive rows. Rows 32, 34, 35, 41, 46, 48 and
                        // 57 are the direct children of row 29. Row 35, row 41 and row 48 are
                        // subtotals that are checked separately below.
                        if (r29 < r32 + r34 + r35 + r41 + r46 + r48 + r57)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第27行≥第30行+第32行+第33行+第39行+第44行+第46行+第55行");
                            return false;
                        }
                        // Row 35 is one of row 29's children and must itself cover rows 36 to 40.
                        // For example, a row 35 of 50 against parts summing to 51 fails.
                        if (r35 < r36 + r37 + r38 + r39 + r40)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第33行≥第34行+第35行+第36行+第37行+第38行");
                            return false;
                        }
                        // Applies only when r108 is negative and r110 is positive. Row 111 may
                        // then not exceed row 110.
                        if (r108 < 0 && r110 > 0)
                        {
                            if (r111 > r110)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第109行<=第108行");
                                return false;
                            }
                        }
                        // Row 41, another child of row 29, must cover rows 42 to 45 in the same
                        // column.
                        if (r41 < r42 + r43 + r44 + r45)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第39行≥第40行+第41行+第42行+第43行");
                            return false;
                        }
                        // Row 48 must cover the eight rows 49 to 56. Row 57, the last child of row
                        // 29, has no sub-item rule here.
                        if (r48 < r49 + r50 + r51 + r52 + r53 + r54 + r55 + r56)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第46行≥第47行+第48行+第49行+第50行+第51行+第52行+第53行+第54行");
                            return false;
                        }
                        // Only the case r64 ≤ r22 is enforced here, and then r65 must equal r64
                        // exactly. For example, r64 = 80 and r22 = 100 require r65 = 80.
                        if (r64 <= r22 && r65 != r64)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  若第62行<=第20行则第63行应=第62行,否则第63行应=第20行");
                            return false;
                        }
                        // Row 68 must cover the seven rows 69 to 75, with no margin, in each of
                        // the four columns.
                        if (r68 < r69 + r70 + r71 + r72 + r73 + r74 + r75)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n第66行≥第67行+第68行+第69行+第70行+第71行+第72行+第73行");
                            return false;
                        }
                        // Row 120 must cover the nine rows 121 to 129.
                        if (r120 < r121 + r122 + r123 + r124 + r125 + r126 + r127 + r128 + r129)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第118行≥第119行+第120行+第121行+第122行+第123行+第124行+第125行+第126行+第127行！");
                            return false;
                        }
                        // The remaining rules compare one total with one or two parts: row 131 ≥
                        // row 132, row 133 ≥ row 134 + row 135, row 149 ≥ row 150, row 159 ≥ row
                        // 160 + row 161, row 181 ≥ row 182 and row 191 ≥ row 192 + row 193.
                        if (r131 < r132)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第129行≥第130行");
                            return false;
                        }
                        if (r133 < r134 + r135)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第131行≥第132行+第133行");
                            return false;
                        }
                        if (r149 < r150)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第147行≥第148行");
                            return false;
                        }
                        if (r159 < r160 + r161)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第157行≥第158行+第159行");
                            return false;
                        }
                        if (r181 < r182)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第179行≥第180行");
                            return false;
                        }
                        if (r191 < r192 + r193)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第189行≥第190行+第191行");
                            return false;
                        }
                        // Same upper bound for r111 as above, but applied when r108 is positive.
                        if (r108 > 0 && r110 > 0 && r111 > r110)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第106行<0时，第109行<=第108行");
                            return false;

                        }
                    }
                }

                // Sheet 807 is shifted down one row compared with 802. Message line numbers are
                // row indexes minus 3. For example, r14 appears as 第11行.
                if ((int)sv.Tag == 807)
                {
                    // Columns 3 and 5 get the row 65/66 equality rule. Columns 4 and 6, the
                    // cumulative ones, get the row 192 ≥ row 193 + row 194 rule. Column 4 is
                    // checked twice.
                    for (int xiabiao = 3; xiabiao < 7; xiabiao++)
                    {
                        if (xiabiao == 3 || xiabiao == 5)
                        {
                            if (tsbFormula.Checked)
                            {

                                // f20, f62 and f63 hold rows 23, 65 and 66 of the current column.
                                // With the offset of 3, the messages show them as 第20行, 第62行 and
                                // 第63行.
                                decimal f20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, xiabiao].Text);
                                decimal f62 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[65, xiabiao].Text);
                                decimal f63 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[66, xiabiao].Text);

                                // For example, f62 = 80 and f20 = 100 require f63 = 80, so f63 =
                                // 79 fails. When f62 is above f20, this rule does not constrain
                                // f63.
                                if (f62 <= f20 && f63 != f62)
                                {
                                    MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第" + (xiabiao + 1) + "列第63行<=第20行时，第63行应=第62行,否则第63行应=第20行");
                                    return false;
                                }
                            }
                        }
                        if (xiabiao == 4 || xiabiao == 6)
                        {
                            if (tsbFormula.Checked)
                            {

                                // These index the cell by xiabiao itself, not xiabiao + 3, because
                                // this loop already runs over the column numbers 3 to 6.
                                decimal f190m = OD_DataConvert.GetDecimalFromCellText(sv.Cells[192, xiabiao].Text);
                                decimal f191d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[193, xiabiao].Text);
                                decimal f194c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[194, xiabiao].Text);

                                // The "+ 1" allows one unit of rounding difference. For example,
                                // 100 against parts summing to 100.8 passes, and against 101.2 it
                                // fails.
                                if (f190m + 1 < f191d + f194c)
                                {
                                    MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n 累计列第189行应>=第190行+第191行");
                                    return false;
                                }
                            }
                        }
                        if (xiabiao == 4)
                        {
                            if (tsbFormula.Checked)
                            {
                                decimal f190m = OD_DataConvert.GetDecimalFromCellText(sv.Cells[192, xiabiao].Text);
                                decimal f191d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[193, xiabiao].Text);
                                decimal f194c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[194, xiabiao].Text);
                                if (f190m + 1 < f191d + f194c)
                                {
                                    MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n 累计列第180行应>=第190行+第191行");
                                    return false;
                                }
                            }
                        }
                    }
                    if (tsbFormula.Checked)
                    {
                        // This loop covers the four value columns again, with xiabiao 0 to 3
                        // standing for columns 3 to 6. Every total rule below is applied to each
                        // column in turn.
                        for (int xiabiao = 0; xiabiao < 4; xiabiao++)
                        {
                            decimal r6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, xiabiao + 3].Text);
                            decimal r7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, xiabiao + 3].Text);
                            decimal r8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, xiabiao + 3].Text);
                            decimal r9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, xiabiao + 3].Text);
                            decimal r10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, xiabiao + 3].Text);
                            decimal r14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, xiabiao + 3].Text);
                            decimal r15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, xiabiao + 3].Text);
                            decimal r16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, xiabiao + 3].Text);
                            decimal r17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, xiabiao + 3].Text);
                            decimal r18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, xiabiao + 3].Text);
                            decimal r19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, xiabiao + 3].Text);
                            decimal r20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, xiabiao + 3].Text);
                            decimal r23 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, xiabiao + 3].Text);
                            decimal r24 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, xiabiao + 3].Text);
                            decimal r25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, xiabiao + 3].Text);
                            decimal r26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, xiabiao + 3].Text);
                            decimal r27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, xiabiao + 3].Text);
                            decimal r28 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, xiabiao + 3].Text);
                            decimal r30 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, xiabiao + 3].Text);
                            decimal r33 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, xiabiao + 3].Text);
                            decimal r35 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, xiabiao + 3].Text);
                            decimal r36 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, xiabiao + 3].Text);
                            decimal r37 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, xiabiao + 3].Text);
                            decimal r38 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, xiabiao + 3].Text);
                            decimal r39 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, xiabiao + 3].Text);
                            decimal r40 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, xiabiao + 3].Text);
                            decimal r41 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, xiabiao + 3].Text);
                            decimal r42 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, xiabiao + 3].Text);
                            decimal r43 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, xiabiao + 3].Text);
                            decimal r44 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, xiabiao + 3].Text);
                            decimal r45 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, xiabiao + 3].Text);
                            decimal r46 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[46, xiabiao + 3].Text);
                            decimal r47 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, xiabiao + 3].Text);
                            decimal r49 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[49, xiabiao + 3].Text);
                            decimal r50 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[50, xiabiao + 3].Text);
                            decimal r51 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[51, xiabiao + 3].Text);
                            decimal r52 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[52, xiabiao + 3].Text);
                            decimal r53 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, xiabiao + 3].Text);
                            decimal r54 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[54, xiabiao + 3].Text);
                            decimal r55 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[55, xiabiao + 3].Text);
                            decimal r56 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[56, xiabiao + 3].Text);
                            decimal r57 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[57, xiabiao + 3].Text);
                            decimal r58 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[58, xiabiao + 3].Text);
                            decimal r61 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[61, xiabiao + 3].Text);
                            decimal r63 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[63, xiabiao + 3].Text);
                            decimal r69 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[69, xiabiao + 3].Text);
                            decimal r70 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[70, xiabiao + 3].Text);
                            decimal r71 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, xiabiao + 3].Text);
                            decimal r72 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[72, xiabiao + 3].Text);
                            decimal r73 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[73, xiabiao + 3].Text);
                            decimal r74 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[74, xiabiao + 3].Text);
                            decimal r76 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[76, xiabiao + 3].Text);
                            decimal r75 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[75, xiabiao + 3].Text);
                            decimal r121 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[121, xiabiao + 3].Text);
                            decimal r122 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[122, xiabiao + 3].Text);
                            decimal r123 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[123, xiabiao + 3].Text);
                            decimal r124 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[124, xiabiao + 3].Text);
                            decimal r125 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[125, xiabiao + 3].Text);
                            decimal r126 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[126, xiabiao + 3].Text);
                            decimal r127 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[127, xiabiao + 3].Text);
                            decimal r128 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[128, xiabiao + 3].Text);
                            decimal r129 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[129, xiabiao + 3].Text);
                            decimal r130 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[130, xiabiao + 3].Text);
                            decimal r132 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[132, xiabiao + 3].Text);
                            decimal r133 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[133, xiabiao + 3].Text);
                            decimal r134 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[134, xiabiao + 3].Text);
                            decimal r135 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[135, xiabiao + 3].Text);
                            decimal r136 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[136, xiabiao + 3].Text);
                            decimal r150 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[150, xiabiao + 3].Text);
                            decimal r151 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[151, xiabiao + 3].Text);
                            decimal r160 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[160, xiabiao + 3].Text);
                            decimal r161 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[161, xiabiao + 3].Text);
                            decimal r162 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[162, xiabiao + 3].Text);
                            decimal r182 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[182, xiabiao + 3].Text);
                            decimal r183 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[183, xiabiao + 3].Text);
                            decimal r192 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[192, xiabiao + 3].Text);
                            decimal r193 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[193, xiabiao + 3].Text);
                            decimal r194 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[194, xiabiao + 3].Text);

                            // The "+ 1" rounding tolerance applies to most total rules on this
                            // sheet. Rules written without it, such as r132 < r133, require exact
                            // ordering.
                            if (r6 + 1 < r7 + r8 + r9)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第3行应>=第4行+第5行+第6行");
                                return false;
                            }
                            // These sums match the 802 rules shifted down one row, with the margin
                            // of 1 added. Row 14 covers rows 15 to 20, row 23 covers 24 to 28, row
                            // 36 covers 37 to 41, row 42 covers 43 to 46 and row 49 covers 50 to
                            // 57.
                            if (r14 + 1 < r15 + r16 + r17 + r18 + r19 + r20)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第11行应>=第12行+第13行+第14行+第15行+第16行+第17行");
                                return false;
                            }
                            if (r23 + 1 < r24 + r25 + r26 + r27 + r28)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第20行应>=第21行+第22行+第23行+第24行+第25行");
                                return false;
                            }
                            // For example, r30 = 100 with children summing to 101 passes, because
                            // 100 + 1 is not below 101. A sum of 101.01 fails.
                            if (r30 + 1 < r33 + r35 + r36 + r42 + r47 + r49 + r58)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第27行应>=第30行+第32行+第33行+第39行+第44行+第46行+第55行");
                                return false;
                            }
                            if (r36 + 1 < r37 + r38 + r39 + r40 + r41)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第33行应>=第34行+第35行+第36行+第37行+第38行");
                                return false;
                            }
                            if (r42 + 1 < r43 + r44 + r45 + r46)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第39行应>=第40行+第41行+第42行+第43行");
                                return false;
                            }
                            if (r49 + 1 < r50 + r51 + r52 + r53 + r54 + r55 + r56 + r57)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第46行应>=第47行+第48行+第49行+第50行+第51行+第52行+第53行+第54行");
                                return false;
                            }
                            // This rule has no margin. For example, r63 = 100.01 against r61 = 100
                            // fails.
                            if (r63 > r61)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第60行应<=第58行");
                                return false;
                            }
                            // The cap is 6% of row 10, rounded to 2 decimals away from zero. For
                            // example, r10 = 1234.56 gives 74.0736, which becomes 74.07, and r69 =
                            // 74.08 then fails.
                            if (r69 > Math.Round(r10 * 0.06m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第66行应<=第7行*0.06");
                                return false;
                            }
                            // The children are rows 70 to 76. r76 and r75 both belong to the sum,
                            // in either order.
                            if (r69 + 1 < r70 + r71 + r72 + r73 + r74 + r76 + r75)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第66行应>=第67行+第68行+第69行+第70行+第71行+第72行+第73行");
                                return false;
                            }
                            if (r121 + 1 < r122 + r123 + r124 + r125 + r126 + r127 + r128 + r129 + r130)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第118行应>=第119行+第120行+第121行+第122行+第123行+第124行+第125行+第126行+第127行");
                                return false;
                            }
                            if (r132 < r133)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第129行≥第130行");
                                return false;
                            }
                            if (r134 + 1 < r135 + r136)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第131行应>=第132行+第133行");
                                return false;
                            }
                            if (r150 < r151)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第147行≥第148行");
                                return false;
                            }
                            if (r160 + 1 < r161 + r162)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第157行应>=第158行+第159行");
                                return false;
                            }
                            if (r182 < r183)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第179行≥第180行");
                                return false;
                            }
                            if (r192 < r193 + r194)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第189行≥第190行+第191行");
                                return false;
                            }
                        }
                    }
                }

                // Sheet 803 is the product table. chweiz is where the cumulative block starts, and
                // the four rows from chweiz to chweiz + 3 are skipped.
                if ((int)sv.Tag == 803)
                {
                    // GetZycpyssxxbLJRowStartLJ gives the first row of the cumulative block.
                    // Product rows before that block and after its four rows are checked the same
                    // way.
                    int chweiz = GetZycpyssxxbLJRowStartLJ();
                    int selRow = sv.ActiveCell.Row.Index;
                    // Each pass sets selRow to i, so every product row from row 7 up to the last
                    // is checked in turn.
                    for (int i = 7; i < sv.RowCount; i++)
                    {
                        selRow = i;
                        // For example, chweiz = 20 skips rows 20, 21, 22 and 23, and checks rows 7
                        // to 19 and row 24 onward up to RowCount.
                        if (selRow < chweiz || selRow > (chweiz + 3))
                        {
                            // The comparison is exact after trimming, so only the full "9900 ..."
                            // option text skips the column rules. A blank name still runs them,
                            // and blank cells are read as numbers like any other.
                            string cpmc = sv.Cells[selRow, 0].Text.Trim();
                            // The "9900" option means the product is not in the list. It skips the
                            // column comparisons but still needs the name cell filled.
                            if (cpmc != "9900 产品不在列表中,无需填写产品表")
                            {
                                // Columns 2, 4 and 6 form one group and columns 3, 5 and 7
                                // another. In each group the third column may not exceed the sum
                                // of the first two.
                                decimal chpxhjyc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 2].Text);
                                decimal llhjyc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 4].Text);
                                decimal gqyczhj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 6].Text);
                                // The value in column 6 may not exceed column 2 plus column 4. For
                                // example, 30 + 20 allows up to 50.
                                if (gqyczhj > chpxhjyc + llhjyc)
                                {
                                    MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第7列<=第3列+第5列");
                                    return false;
                                }
                                // For example, column 3 = 10 and column 5 = 15 allow column 7 up
                                // to 25, and 25.5 fails.
                                decimal chpxhjdq = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 3].Text);
                                decimal llhjdq = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 5].Text);
                                decimal gqdqf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 7].Text);
                                if (gqdqf > chpxhjdq + llhjdq)
                                {
                                    MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第8列<=第4列+第6列");
                                    return false;
                                }

                            }
                            // The name test comes after the column tests, so a row that breaks a
                            // column rule reports that rule first. Every checked row up to
                            // RowCount needs a name, so the sheet's row count decides how many
                            // rows must be filled.
                            if (!FpSOperater.IsCellEmpty(sv, selRow, 0, 1))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1列产品名称(代码)不能为空，保存失败!");
                                return false;
                            }
                        }
                    }
                }

                // Sheet 804 liability checks run over columns 6 to 9. Row 24 is the liability
                // total, and row 25 and row 33 are parts of it.
                if ((int)sv.Tag == 804)
                {
                    // Columns 6 to 9 are checked one by one, each against rows 24 to 33, and the
                    // first column that breaks a rule stops the save. Row 24 is compared both with
                    // row 25 and with row 33.
                    for (int i = 6; i < 10; i++)
                    {
                        decimal zzchj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, i].Text);
                        decimal fzhjiqzz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, i].Text);
                        decimal yfzqdzz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, i].Text);
                        decimal yfskzz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i].Text);
                        decimal yjsj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, i].Text);
                        decimal cjyfk1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, i].Text);
                        decimal ffxjk1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, i].Text);
                        decimal yfzgxc1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, i].Text);
                        decimal yfgl1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, i].Text);
                        decimal yfqt1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, i].Text);

                        // For example, row 24 = 500 with row 25 = 520 fails. With row 25 = 480,
                        // the next rule compares row 24 with row 33.
                        if (zzchj1 < fzhjiqzz1)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第22行“负债合计”应大于等于第23行“其中:流动负债合计”，保存失败!");
                            return false;
                        }
                        if (zzchj1 < yfqt1)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第22行“负债合计”应大于等于第31行“其中:非流动负债合计”，保存失败!");
                            return false;
                        }
                        if (zzchj1 < fzhjiqzz1)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第22行“负债合计”应大于等于第23行“其中:流动负债合计”，保存失败!");
                            return false;
                        }
                        // Row 32 must also cover row 33, so row 33 is capped both by row 24 and by
                        // row 32.
                        if (yfgl1 < yfqt1)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第30行应大于等于第31行，保存失败!");
                            return false;
                        }

                    }

                    // In columns 2 and 3, the subsidy income in row 20 may not exceed the
                    // non-operating income in row 19 that contains it.
                    for (int i = 2; i < 4; i++)
                    {
                        decimal yeqy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, i].Text);
                        decimal yebxfbjk = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, i].Text);
                        decimal ylrzez = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, i].Text);
                        decimal ylrzez19dz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, i].Text);
                        // For example, row 19 = 1000 and row 20 = 1200 fail. Equal values pass,
                        // because only a larger row 20 is rejected.
                        if (ylrzez19dz > ylrzez)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第18行“其中: 补贴收入”不等于0时应小于第17行“加：营业外收入”，保存失败!");
                            return false;
                        }
                    }

                    //利润总额不为0时，本期与上年同期的主要项目不能相等
                    decimal jzsylr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 2].Text);
                    // Rows 5, 8, 18 and 22 are each read in column 2, the current period, and in
                    // column 3, the prior year. Row 22 of column 2 is the profit value that gates
                    // the comparisons.
                    decimal jzsyys = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                    decimal nddyys = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    decimal jzsywdsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text);
                    decimal nddywdsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text);
                    decimal jzsyzhsy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 2].Text);
                    decimal nddyzhsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text);
                    decimal jzsyylze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 2].Text);
                    decimal nddyylze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 3].Text);

                    // When profit in row 22 of column 2 is non-zero, each of rows 5, 8, 18 and 22
                    // must differ between the current column (2) and the prior-year column (3). A
                    // pair is compared only when both values are non-zero.
                    if (jzsylr != 0)
                    {
                        if (jzsyys != 0 && nddyys != 0)
                        {
                            if (jzsyys == nddyys)
                            {
                                // The column labels come from the February rule in the try block.
                                // In January 2024 this message names "2023年" as the current column
                                // and "2022年" as the prior one.
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsFourLJ}(01- 月累计)”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsFiveLJ}(01- 月累计)不能相等，保存失败!");
                                return false;
                            }
                        }
                        // For example, with non-zero profit, row 8 holding 3000 in both columns
                        // fails. 3000 against 0 is not compared, because a zero on either side
                        // leaves that pair out.
                        if (jzsywdsr != 0 && nddywdsr != 0)
                        {
                            if (jzsywdsr == nddywdsr)
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsFourLJ}(01- 月累计)”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsFiveLJ}(01- 月累计)不能相等，保存失败!");
                                return false;
                            }
                        }
                        if (jzsyzhsy != 0 && nddyzhsr != 0)
                        {
                            if (jzsyzhsy == nddyzhsr)
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsFourLJ}(01- 月累计)”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsFiveLJ}(01- 月累计)不能相等，保存失败!");
                                return false;
                            }
                        }
                        if (jzsylr != 0 && nddyylze != 0)
                        {
                            if (jzsylr == nddyylze)
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsFourLJ}(01- 月累计)”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsFiveLJ}(01- 月累计)不能相等，保存失败!");
                                return false;
                            }
                        }


                    }
                }

                // Sheet 805 forecast indicators sit in rows 38 to 44. The forecast is column 1,
                // the prior-year period column 2, the full-year forecast column 3 and the
                // full-year actual column 4.
                if ((int)sv.Tag == 805)
                {
                    // The variable suffixes follow the columns: bn is column 1, plain names are
                    // column 2, a trailing 1 is column 3 and a trailing 2 is column 4. Rows 38 to
                    // 44 hold revenue, profit, the tax total and four tax items, in that order.
                    decimal yysrbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 1].Text);
                    decimal lrzebn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 1].Text);
                    decimal shljbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 1].Text);
                    decimal grzzsbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 1].Text);
                    decimal xfssbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 1].Text);
                    decimal qysdsbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 1].Text);
                    decimal grsdsbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 1].Text);

                    decimal yysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text);
                    decimal lrze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text);
                    decimal shlj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);
                    decimal grzzs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text);
                    decimal xfsd = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 2].Text);
                    decimal qysds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 2].Text);
                    decimal grsds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 2].Text);

                    decimal yysr1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 3].Text);
                    decimal lrze1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text);
                    decimal shlj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 3].Text);
                    decimal grzzs1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text);
                    decimal xfsd1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 3].Text);
                    decimal qysds1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 3].Text);
                    decimal grsds1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 3].Text);

                    decimal yysr2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 4].Text);
                    decimal lrze2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 4].Text);
                    decimal shlj2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 4].Text);
                    decimal grzzs2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 4].Text);
                    decimal xfsd2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 4].Text);
                    decimal qysds2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 4].Text);
                    decimal grsds2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 4].Text);


                    // Applies only when prior-year revenue is above 10000. Profit may be at most
                    // 60% of revenue, rounded to 6 decimals. For example, revenue 20000 allows
                    // profit up to 12000.
                    if (yysr > 10000 && lrze > Math.Round(yysr * 0.6m, 6))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测上年同期列第1行“营业收入（元）”大于10000（单位元）时第2行“利润总额（元）”应小于营业收入（元）的60%，保存失败!");
                        return false;
                    }

                    // The tax total in row 40 must cover the sum of the four tax rows 41 to 44.
                    // The separate single-item checks that follow only restate parts of this rule.
                    if (shljbn < grzzsbn + xfssbn + qysdsbn + grsdsbn)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于其中项之和！");
                        return false;
                    }

                    if (shljbn < grzzsbn)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第4行“其中：增值税（元）”！");
                        return false;
                    }
                    if (shljbn < xfssbn)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第5行“消费税（元）”");
                        return false;
                    }
                    if (shljbn < qysdsbn)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第6行“企业所得税（元）”！");
                        return false;
                    }
                    if (shljbn < grsdsbn)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第7行“个人所得税（元）”！");
                        return false;
                    }

                    // Column 4 gets the same sum rule and single-item rules as column 1. Column 3
                    // is tested only by the rule that a non-zero total needs non-zero items,
                    // further down.
                    if (shlj2 < grzzs2 + xfsd2 + qysds2 + grsds2)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于其中项之和，保存失败!");
                        return false;
                    }

                    if (shlj2 < grzzs2)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第4行“其中：增值税（元）”，保存失败!");
                        return false;
                    }

                    if (shlj2 < xfsd2)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第5行“消费税（元）”，保存失败!");
                        return false;
                    }

                    if (shlj2 < qysds2)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第6行“企业所得税（元）”，保存失败!");
                        return false;
                    }
                    if (shlj2 < grsds2)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第7行“个人所得税（元）”，保存失败!");
                        return false;
                    }



                    // Once either revenue figure passes 10000, rows 38 to 40 in columns 1 and 2
                    // must not be blank. A blank cell is tested as an empty string, not as zero.
                    if (yysrbn > 10000 || yysr > 10000)
                    {
                        for (int x = 38; x <= 40; x++)
                        {
                            for (int y = 1; y <= 2; y++)
                            {
                                // Trim() == "" treats a cell holding only spaces as blank but
                                // accepts "0". For example, revenue of 20000 with a profit cell
                                // reading "0" passes this test.
                                if (sv.Cells[x, y].Text.Trim() == "")
                                {
                                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测，营业收入达到一定规模的企业，利润总额、营业收入、税收合计不能为空，保存失败!");
                                    return false;
                                }
                            }
                        }
                    }


                    // The forecast may be at most ten times the prior-year revenue, but only when
                    // the forecast exceeds 500000. For example, prior 60000 allows up to 600000.
                    if (yysrbn > 500000 && yysrbn > Math.Round(yysr * 10, 2, MidpointRounding.AwayFromZero))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n营业收入预测>500000,那么营业收入预测值应小于上年同期的十倍。请核实营业收入下季度预测。，保存失败!");
                        return false;
                    }

                    // For example, a prior-year tax total of 2000 allows a forecast up to 20000,
                    // so 25000 fails. Any forecast of 10000 or less passes whatever the prior-year
                    // value is.
                    if (shljbn > 10000 && shljbn > Math.Round(shlj * 10, 2, MidpointRounding.AwayFromZero))
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n如果月预测国内税收合计下季度预测>10000,那么国内税收合计下季度预测应小于上年同期的十倍。保存失败!");
                        return false;
                    }
                    // A non-zero tax total needs at least one non-zero tax item in the same
                    // column. Items that cancel out to zero also fail this rule.
                    if (shljbn != 0 && (grzzsbn + xfssbn + qysdsbn + grsdsbn) == 0)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n月预测国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                        return false;
                    }
                    // For example, a prior-year total of 500 with all four items at 0 fails, and a
                    // single item of 1 is enough to pass.
                    if (shlj != 0 && (grzzs + xfsd + qysds + grsds) == 0)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n上年同期列国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                        return false;
                    }
                    if (shlj1 != 0 && (grzzs1 + xfsd1 + qysds1 + grsds1) == 0)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n全年预测列国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                        return false;
                    }
                    if (shlj2 != 0 && (grzzs2 + xfsd2 + qysds2 + grsds2) == 0)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n全年实际列国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                        return false;
                    }
                    //二、本企业生产经营状况判断“主要经营指标”第11项和第12项不能同时为空
                    int qysdeYezj = 0;
                    int qysdenyezj = 0;
                    // -1 marks an unanswered item. A null value, the value "-1" and a value that
                    // cannot be cast all count as unanswered. Exactly one of items 11 and 12 (rows
                    // 16 and 17) must be answered.
                    if (sv.Cells[16, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[16, 1].Value.ToString() != "-1")
                            {
                                // The direct (Int32) cast throws unless the boxed value is an int.
                                // The catch below then treats the item as unanswered.
                                qysdeYezj = (Int32)sv.Cells[16, 1].Value;
                            }
                            else
                            {
                                qysdeYezj = -1;
                            }
                        }
                        catch
                        {
                            qysdeYezj = -1;
                        }
                    }
                    else
                    {
                        qysdeYezj = -1;
                    }

                    if (sv.Cells[17, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[17, 1].Value.ToString() != "-1")
                            {
                                qysdenyezj = (Int32)sv.Cells[17, 1].Value;
                            }
                            else
                            {
                                qysdenyezj = -1;
                            }
                        }
                        catch
                        {
                            qysdenyezj = -1;
                        }
                    }
                    else
                    {
                        qysdenyezj = -1;
                    }
                    // For example, row 16 holding 2 and row 17 null give 2 and -1, which passes.
                    // Both null, or both holding values other than "-1", fail.
                    if (qysdeYezj == -1 && qysdenyezj == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“主要经营指标”第11项和第12项不能同时为空，保存失败!");
                        return false;
                    }
                    else if (qysdeYezj != -1 && qysdenyezj != -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“主要经营指标”第11项和第12项不能同时填写，保存失败!");
                        return false;
                    }

                    // The checks in this block run only when GetZDSYNowMonthSQ25811 returns true.
                    // Their messages tie that condition to the tax periods of months 2, 5, 8 and
                    // 11.
                    if (GetZDSYNowMonthSQ25811())
                    {
                        // The gate is the prior-year tax total in column 2. The revenue and tax
                        // forecasts in column 1 are each compared with their own prior-year value.
                        decimal nxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 1].Text);
                        decimal shnxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text);

                        decimal nxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 1].Text);
                        decimal shnxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);
                        // Applies only above 5000 of prior-year tax. Both forecasts must lie
                        // between the prior-year value and 1.5 times it. For example, prior 10000
                        // allows 10000 to 15000.
                        if (shnxhjzbship > 5000)
                        {
                            if (nxhjyysr > Math.Round(shnxhjyysr * 1.5m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“营业收入（元）”应小于等于上年同期列“营业收入（元）”的1.5倍，保存失败!");
                                return false;
                            }
                            if (nxhjzbship > Math.Round(shnxhjzbship * 1.5m, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“国内税收合计(元)”应小于等于上年同期列“国内税收合计(元)”的1.5倍，保存失败!");
                                return false;
                            }
                            if (nxhjyysr < shnxhjyysr)
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“营业收入（元）”应大于上年同期列“营业收入（元）”，保存失败!");
                                return false;
                            }
                            if (nxhjzbship < shnxhjzbship)
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“国内税收合计(元)”应大于上年同期列“国内税收合计(元)”的1.5倍，保存失败!");
                                return false;
                            }

                        }

                    }

                    // This is reached whether or not the block above ran. The cells are read again
                    // here for the range checks, which only warn.
                    if (GetZDSYNowMonthSQ258())
                    {
                        decimal nxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 1].Text);
                        decimal shnxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text);

                        decimal nxhjlrze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 1].Text);
                        decimal shnxhjlrze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text);

                        decimal nxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 1].Text);
                        decimal shnxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);
                        if (shnxhjzbship > 5000)
                        {
                            // These range rules only warn: nothing returns false, so the save
                            // continues. The band runs from half to 1.5 times the prior-year
                            // value. For example, prior 8000 allows 4000 to 12000.
                            if (nxhjyysr > Math.Round(shnxhjyysr * 1.5m, 2, MidpointRounding.AwayFromZero) || nxhjyysr < Math.Round(shnxhjyysr / 2, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n在2、5、8月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“营业收入（元）”行应大于等于上年同期列“营业收入（元）”行数值的50%且小于等于上年同期列“营业收入（元）”的1.5倍!");
                            }
                            // For example, prior profit of 6000 gives a band from 3000 to 9000. A
                            // forecast of 2500 shows this warning and the save still goes on.
                            if (nxhjlrze > Math.Round(shnxhjlrze * 1.5m, 2, MidpointRounding.AwayFromZero) || nxhjlrze < Math.Round(shnxhjlrze / 2, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n在2、5、8月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“利润总额（元）”行应大于等于上年同期列“利润总额（元）”行数值的50%且小于等于上年同期列“利润总额（元）”的1.5倍!");
                            }
                            if (nxhjzbship > Math.Round(shnxhjzbship * 1.5m, 2, MidpointRounding.AwayFromZero) || nxhjzbship < Math.Round(shnxhjzbship / 2, 2, MidpointRounding.AwayFromZero))
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n在2、5、8月税期，如果国内税收合计(元)>5000；那么四、主要指标预测月预测列“国内税收合计(元)”行应大于等于上年同期列“国内税收合计(元)”行数值的50%且小于等于上年同期列“营业收入（元）”的1.5倍!");
                            }
                        }
                    }

                    if (GetZDSYNowMonthSQ11())
                    {
                    }
                }

            }

            // Sheet 816 uses the same row offset of 3 as 807. The header texts in row 4 are kept
            // for use in messages.
            if ((int)sv.Tag == 816)
            {

                yearsSixLJ = sv.Cells[4, 3].Text;
                yearsSevenLJ = sv.Cells[4, 5].Text;

                // Columns 3 and 5 take the current-period rules, and column 3 also takes the row
                // 10 and row 44 rule. Columns 4 and 6 are not tested by this loop.
                for (int xiabiao = 3; xiabiao < 7; xiabiao++)
                {
                    if (xiabiao == 3 || xiabiao == 5)
                    {
                        if (tsbFormula.Checked)
                        {
                            decimal r6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, xiabiao].Text);
                            decimal r10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, xiabiao].Text);
                            decimal r12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, xiabiao].Text);
                            decimal r13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, xiabiao].Text);
                            decimal r14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, xiabiao].Text);
                            decimal r15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, xiabiao].Text);
                            decimal r69 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[69, xiabiao].Text);
                            decimal r77 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[77, xiabiao].Text);
                            decimal r78 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[78, xiabiao].Text);

                            // Columns 3 and 5 are the current-period columns. The "+ 1" tolerance
                            // applies, as on 807.
                            if (r6 + r10 + r12 + r13 + 1 < r69)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  本期列第3行+第7行+第9行+第10行应>=第66行");
                                return false;
                            }
                            // For example, r13 = 50 with r14 + r15 = 51 passes because of the
                            // margin, while 51.5 fails.
                            if (r13 + 1 < r14 + r15)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  本期列第10行应>=第11行+第12行");
                                return false;
                            }
                            // This rule has no margin, so r78 may not exceed r77 by any amount.
                            if (r77 < r78)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  本期列第74行应>=第75行");
                                return false;
                            }
                        }
                    }
                    if (xiabiao == 3)
                    {
                        if (tsbFormula.Checked)
                        {

                            // Only column 3 is tested. Its header text, kept in yearsSixLJ, is
                            // placed at the start of the message.
                            decimal qye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, xiabiao].Text);
                            decimal edsdsdww = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, xiabiao].Text);
                            // In column 3, a value above 40 in row 10 requires a positive value in
                            // row 44.
                            if (qye > 40 && edsdsdww <= 0)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  " + yearsSixLJ + "本期列第7行>40时，第41行应>0");
                                return false;
                            }
                        }
                    }
                }
                // This loop applies the full rule set for sheet 816 to columns 3 to 6, with no
                // rounding margin.
                if (tsbFormula.Checked)
                {
                    for (int xiabiao = 0; xiabiao < 4; xiabiao++)
                    {
                        decimal r6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, xiabiao + 3].Text);
                        decimal r7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, xiabiao + 3].Text);
                        decimal r8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, xiabiao + 3].Text);
                        decimal r9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, xiabiao + 3].Text);
                        decimal r10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, xiabiao + 3].Text);
                        decimal r11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, xiabiao + 3].Text);
                        decimal r16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, xiabiao + 3].Text);
                        decimal r17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, xiabiao + 3].Text);
                        decimal r18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, xiabiao + 3].Text);
                        decimal r19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, xiabiao + 3].Text);
                        decimal r20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, xiabiao + 3].Text);
                        decimal r21 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, xiabiao + 3].Text);
                        decimal r22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, xiabiao + 3].Text);
                        decimal r24 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, xiabiao + 3].Text);
                        decimal r25 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, xiabiao + 3].Text);
                        decimal r26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, xiabiao + 3].Text);
                        decimal r27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, xiabiao + 3].Text);
                        decimal r28 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, xiabiao + 3].Text);
                        decimal r29 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, xiabiao + 3].Text);
                        decimal r36 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, xiabiao + 3].Text);
                        decimal r38 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, xiabiao + 3].Text);
                        decimal r40 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, xiabiao + 3].Text);
                        decimal r41 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, xiabiao + 3].Text);
                        decimal r44 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, xiabiao + 3].Text);
                        decimal r45 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, xiabiao + 3].Text);
                        decimal r46 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[46, xiabiao + 3].Text);
                        decimal r47 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, xiabiao + 3].Text);
                        decimal r48 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[48, xiabiao + 3].Text);
                        decimal r49 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[49, xiabiao + 3].Text);
                        decimal r50 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[50, xiabiao + 3].Text);
                        decimal r51 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[51, xiabiao + 3].Text);
                        decimal r63 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[63, xiabiao + 3].Text);
                        decimal r65 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[65, xiabiao + 3].Text);
                        decimal r66 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[66, xiabiao + 3].Text);
                        decimal r67 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[67, xiabiao + 3].Text);
                        decimal r77 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[77, xiabiao + 3].Text);
                        decimal r78 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[78, xiabiao + 3].Text);
                        decimal r79 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[79, xiabiao + 3].Text);
                        decimal r80 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[80, xiabiao + 3].Text);
                        decimal r112 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[112, xiabiao + 3].Text);
                        decimal r113 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[113, xiabiao + 3].Text);
                        decimal r114 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[114, xiabiao + 3].Text);
                        decimal r115 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[115, xiabiao + 3].Text);
                        decimal r116 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[116, xiabiao + 3].Text);
                        decimal r117 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[117, xiabiao + 3].Text);
                        decimal r118 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[118, xiabiao + 3].Text);
                        decimal r119 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[119, xiabiao + 3].Text);
                        decimal r120 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[120, xiabiao + 3].Text);
                        decimal r121 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[121, xiabiao + 3].Text);
                        decimal r122 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[122, xiabiao + 3].Text);
                        decimal r123 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[123, xiabiao + 3].Text);
                        decimal r125 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[125, xiabiao + 3].Text);
                        decimal r126 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[126, xiabiao + 3].Text);
                        decimal r145 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[145, xiabiao + 3].Text);
                        decimal r146 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[146, xiabiao + 3].Text);
                        decimal r150 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[150, xiabiao + 3].Text);
                        decimal r151 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[151, xiabiao + 3].Text);
                        decimal r172 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[172, xiabiao + 3].Text);
                        decimal r173 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[173, xiabiao + 3].Text);
                        decimal r174 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[174, xiabiao + 3].Text);
                        decimal r175 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[175, xiabiao + 3].Text);
                        decimal r176 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[176, xiabiao + 3].Text);
                        decimal r191 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[191, xiabiao + 3].Text);
                        decimal r192 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[192, xiabiao + 3].Text);
                        decimal r204 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[204, xiabiao + 3].Text);
                        decimal r205 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[205, xiabiao + 3].Text);
                        decimal r206 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[206, xiabiao + 3].Text);

                        // For example, r6 = 100 with r7 + r8 + r9 = 100 passes, but a sum of
                        // 100.01 fails.
                        if (r6 < r7 + r8 + r9)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第3行应>=第4行+第5行+第6行");
                            return false;
                        }
                        if (r10 < r11)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第7行应>=第8行");
                            return false;
                        }
                        if (r16 < r17 + r18 + r19 + r20 + r21 + r22)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第13行应>=第14行+第15行+第16行+第17行+第18行+第19行");
                            return false;
                        }
                        if (r24 < r25 + r26 + r27 + r28 + r29)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第21行应>=第22行+第23行+第24行+第25行+第26行");
                            return false;
                        }
                        // r38 may not exceed r36. Equal values pass.
                        if (r38 > r36)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第35行应<=第33行");
                            return false;
                        }
                        // r41 must equal the smaller of r40 and r24. For example, r40 = 50 and r24
                        // = 30 require r41 = 30, and r40 = 20 and r24 = 30 require r41 = 20.
                        if (r40 <= r24)
                        {
                            if (r41 != r40)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n 若第37行<=第21行则第38行应=第37行,否则第38行=第21行");
                                return false;
                            }
                        }
                        else
                        {
                            if (r41 != r24)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n 若第37行<=第21行则第38行应=第37行,否则第38行=第21行");
                                return false;
                            }
                        }
                        // Same 6% cap as on 807, applied to rows 44 and 10 of this layout.
                        if (r44 > Math.Round(r10 * 0.06m, 2, MidpointRounding.AwayFromZero))
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第41行应<=第7行*0.06");
                            return false;
                        }
                        if (r44 < r45 + r46 + r47 + r48 + r49 + r50 + r51)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第41行应>=第42行+第43行+第44行+第45行+第46行+第47行+第48行");
                            return false;
                        }
                        // Row 63 and row 78 may not be negative. Row 78 is also capped by row 77
                        // just below.
                        if (r63 < 0)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第60行应>=0");
                            return false;
                        }
                        // The code enforces r65 ≥ r66 + r67.
                        if (r65 < r66 + r67)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第62行应<=第63行+第64行");
                            return false;
                        }
                        if (r78 > r77)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第75行应<=第74行");
                            return false;
                        }
                        if (r78 < 0)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第75行应>=0");
                            return false;
                        }
                        if (r79 < r80)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第76行应>=第77行");
                            return false;
                        }
                        // Row 112 must cover the eleven rows 113 to 123.
                        if (r112 < r113 + r114 + r115 + r116 + r117 + r118 + r119 + r120 + r121 + r122 + r123)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第109行应>=第110行+第111行+第112行+第113行+第114行+第115行+第116行+第117行+第118行+第119行+第120行");
                            return false;
                        }
                        // The last rules compare totals with their parts one at a time: rows 125
                        // and 126, 145 and 146, 150 and 151, row 172 with rows 173 to 176, rows
                        // 191 and 192, and row 204 with rows 205 and 206.
                        if (r125 < r126)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第122行≥第123行");
                            return false;
                        }
                        if (r145 < r146)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第142行应>=第143行");
                            return false;
                        }
                        if (r150 < r151)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第147行≥第148行");
                            return false;
                        }
                        if (r172 < r173 + r174 + r175 + r176)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第169行≥第170行+第171行+第172行+第173行");
                            return false;
                        }
                        if (r191 < r192)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第188行应>=第189行");
                            return false;
                        }
                        if (r204 < r205 + r206)
                        {
                            MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第201行应>=第202行+第203行");
                            return false;
                        }
                    }
                }
            }

            // Same product-row rule as 803, with the cumulative-block start taken from
            // Get2019ZycpyssxxbLJRowStartLJ. Every product row is checked in turn.
            if ((int)sv.Tag == 817)
            {
                // Get2019ZycpyssxxbLJRowStartLJ gives the start of the four skipped cumulative
                // rows. For example, 20 skips rows 20 to 23.
                int chweiz = Get2019ZycpyssxxbLJRowStartLJ();
                int selRow = sv.ActiveCell.Row.Index;
                for (int i = 7; i < sv.RowCount; i++)
                {
                    selRow = i;
                    if (selRow < chweiz || selRow > (chweiz + 3))
                    {
                        string cpmc = sv.Cells[selRow, 0].Text.Trim();
                        if (cpmc != "9900 产品不在列表中,无需填写产品表")
                        {
                            // This is the same pair of group rules as on sheet 803: column 6 ≤
                            // column 2 + column 4, then column 7 ≤ column 3 + column 5.
                            decimal chpxhjyc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 2].Text);
                            decimal llhjyc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 4].Text);
                            decimal gqyczhj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 6].Text);
                            if (gqyczhj > chpxhjyc + llhjyc)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第7列<=第3列+第5列");
                                return false;
                            }
                            decimal chpxhjdq = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 3].Text);
                            decimal llhjdq = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 5].Text);
                            decimal gqdqf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[selRow, 7].Text);
                            if (gqdqf > chpxhjdq + llhjdq)
                            {
                                MessageEx.ShowWarnMsg("本表数据应符合以下规则：\r\n  第8列<=第4列+第6列");
                                return false;
                            }
                        }
                        // The name cell is checked last, so a row that fails a column rule reports
                        // that rule instead.
                        if (!FpSOperater.IsCellEmpty(sv, selRow, 0, 1))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第1列产品名称(代码)不能为空，保存失败!");
                            return false;
                        }
                    }
                }
            }

            // Sheet 818 has the 804 balance-sheet rules plus a breakdown check. Column headers in
            // row 3 feed the messages below.
            if ((int)sv.Tag == 818)
            {
                // The row 3 header texts from columns 2 and 3 become the current and prior column
                // names in the messages below, instead of labels built from the clock.
                yearsBqsj = sv.Cells[3, 2].Text;
                yearsEightLJ = sv.Cells[3, 3].Text;
                // Columns 6 to 9 again, now with eleven rows read, 24 to 34, so that row 33 can be
                // compared with row 34.
                for (int i = 6; i < 10; i++)
                {
                    decimal zzchj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, i].Text);
                    decimal fzhjiqzz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, i].Text);
                    decimal yfzqdzz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, i].Text);
                    decimal yfskzz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, i].Text);
                    decimal yjsj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, i].Text);
                    decimal cjyfk1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, i].Text);
                    decimal ffxjk1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, i].Text);
                    decimal yfzgxc1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, i].Text);
                    decimal yfgl1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, i].Text);
                    decimal yfqt1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, i].Text);
                    decimal fldfzqz1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, i].Text);

                    if (zzchj1 < fzhjiqzz1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第22行“负债合计”应大于等于第23行“其中:流动负债合计”，保存失败!");
                        return false;
                    }
                    if (zzchj1 < yfqt1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第22行“负债合计”应大于等于第31行“其中:非流动负债合计”，保存失败!");
                        return false;
                    }
                    // Row 24 must also cover row 26. For example, a total of 300 with row 26 = 310
                    // fails.
                    if (zzchj1 < yfzqdzz1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第22行“负债合计”应大于等于第24行“其中:短期借款”，保存失败!");
                        return false;
                    }
                    // Row 33 must cover row 34. Equal values pass.
                    if (yfqt1 < fldfzqz1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第31行应大于等于第32行，保存失败!");
                        return false;
                    }
                    // Current liabilities in row 25 must cover rows 26 to 32. For example, a total
                    // of 100 against parts summing to 101 fails.
                    if (fzhjiqzz1 < yfzqdzz1 + yfskzz1 + yjsj1 + cjyfk1 + ffxjk1 + yfzgxc1 + yfgl1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第23行“其中:流动负债合计”应大于等于第24行至第30行之和，保存失败!");
                        return false;
                    }
                }

                // Only rows 19 and 20 are read in columns 2 and 3. For example, 500 against 600
                // fails.
                for (int i = 2; i < 4; i++)
                {
                    decimal ylrzez = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, i].Text);
                    decimal ylrzez19dz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, i].Text);
                    if (ylrzez19dz > ylrzez)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n第18行“其中: 补贴收入”不等于0时应小于第17行“加：营业外收入”，保存失败!");
                        return false;
                    }
                }

                // Profit in row 22 of column 2 gates the comparisons, and the prior-year profit
                // comes from row 22 of column 3.
                decimal jzsylr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 2].Text);
                decimal jzsyys = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                decimal nddyys = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                decimal jzsywdsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text);
                decimal nddywdsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text);
                decimal jzsyzhsy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 2].Text);
                decimal nddyzhsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text);
                decimal nddyylze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 3].Text);

                // Same "current value must differ from prior year" rule as 804. It applies to rows
                // 5, 8, 18 and 22 when profit is non-zero.
                if (jzsylr != 0)
                {
                    if (jzsyys != 0 && nddyys != 0)
                    {
                        if (jzsyys == nddyys)
                        {
                            // The column names in this message come from the row 3 header cells
                            // read at the top of this block, not from the clock.
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsBqsj}”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsEightLJ}不能相等，保存失败!");
                            return false;
                        }
                    }
                    if (jzsywdsr != 0 && nddywdsr != 0)
                    {
                        if (jzsywdsr == nddywdsr)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsBqsj}”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsEightLJ}不能相等，保存失败!");
                            return false;
                        }
                    }
                    if (jzsyzhsy != 0 && nddyzhsr != 0)
                    {
                        if (jzsyzhsy == nddyzhsr)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsBqsj}”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsEightLJ}不能相等，保存失败!");
                            return false;
                        }
                    }
                    if (jzsylr != 0 && nddyylze != 0)
                    {
                        if (jzsylr == nddyylze)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n“{yearsBqsj}”列第20行“利润总额”不等于0时第3，6、16、20行本期与上年同期“{yearsEightLJ}不能相等，保存失败!");
                            return false;
                        }
                    }
                }
            }

            // Sheet 819 is the newer forecast layout. It adds an "other taxes" row 45 to every tax
            // sum, and its thresholds are in larger units than 805.
            if ((int)sv.Tag == 819)
            {
                // The layout follows sheet 805, with row 45, other taxes, added in every column.
                // The variable names follow the 805 pattern, and the qt variables are the
                // additions.
                decimal yysrbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 1].Text);//38  1
                decimal lrzebn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 1].Text);//39  1               
                decimal shljbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 1].Text);//40  1
                decimal grzzsbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 1].Text);//41  1
                decimal xfssbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 1].Text);//42  1
                decimal qysdsbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 1].Text);//43  1
                decimal grsdsbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 1].Text);//44  1
                decimal qtbn = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 1].Text);//45  1

                decimal yysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text);//38  2
                decimal lrze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text);//39  2               
                decimal shlj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);//40  2
                decimal grzzs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text);//41  2
                decimal xfsd = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 2].Text);//42  2
                decimal qysds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 2].Text);//43  2
                decimal grsds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 2].Text);//44  2
                decimal qt = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 2].Text);//45  2

                decimal yysr1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 3].Text);//38  3
                decimal lrze1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text);//39  3            
                decimal shlj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 3].Text);//40  3
                decimal grzzs1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text);//41  3
                decimal xfsd1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 3].Text);//42  3
                decimal qysds1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 3].Text);//43  3
                decimal grsds1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 3].Text);//44  3
                decimal qt1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 3].Text);//45  3    

                decimal yysr2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 4].Text);//38  4
                decimal lrze2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 4].Text);//39  4
                decimal shlj2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 4].Text);//40  4
                decimal grzzs2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 4].Text);//41  4
                decimal xfsd2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[42, 4].Text);//42  4
                decimal qysds2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 4].Text);//43  4
                decimal grsds2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 4].Text);//44  4
                decimal qt2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 4].Text);//45  4

                //上年同期营业收入＞100000000元时，利润总额应小于营业收入的60%
                if (yysr > 100000000 && lrze > Math.Round(yysr * 0.6m, 6))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测上年同期列第1行“营业收入（元）”大于10000万（单位元）时第2行“利润总额（元）”应小于营业收入（元）的60%，保存失败!");
                    return false;
                }

                // For example, items of 10, 20, 30, 40 and 5 need a total of at least 105, so a
                // total of 104 fails.
                if (shljbn < grzzsbn + xfssbn + qysdsbn + grsdsbn + qtbn)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于其中项之和！");
                    return false;
                }
                if (shljbn < grzzsbn)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第4行“其中：增值税（元）”！");
                    return false;
                }
                if (shljbn < xfssbn)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第5行“消费税（元）”");
                    return false;
                }
                if (shljbn < qysdsbn)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第6行“企业所得税（元）”！");
                    return false;
                }
                if (shljbn < grsdsbn)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第7行“个人所得税（元）”！");
                    return false;
                }
                // Row 45 is also capped on its own, so other taxes alone may not exceed the total.
                if (shljbn < qtbn)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“月预测”列第3行“国内税收合计(元)”应大于等于第8行“其他税收”！");
                    return false;
                }

                if (shlj2 < grzzs2 + xfsd2 + qysds2 + grsds2 + qt2)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于其中项之和，保存失败!");
                    return false;
                }
                if (shlj2 < grzzs2)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第4行“其中：增值税（元）”，保存失败!");
                    return false;
                }
                if (shlj2 < xfsd2)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第5行“消费税（元）”，保存失败!");
                    return false;
                }
                if (shlj2 < qysds2)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第6行“企业所得税（元）”，保存失败!");
                    return false;
                }
                if (shlj2 < grsds2)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第7行“个人所得税（元）”，保存失败!");
                    return false;
                }
                if (shlj2 < qt2)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测“全年实际”列第3行“国内税收合计(元)”应大于等于第8行“其他税收”，保存失败!");
                    return false;
                }

                //营业收入＞100000000元时，不能为空,都必填
                if (yysrbn > 100000000 || yysr > 100000000)
                {
                    // This uses the same test for blank text as sheet 805. Only the revenue
                    // threshold changes.
                    for (int x = 38; x <= 40; x++)
                    {
                        for (int y = 1; y <= 2; y++)
                        {
                            if (sv.Cells[x, y].Text.Trim() == "")
                            {
                                MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n四、主要指标预测，营业收入达到一定规模的企业，利润总额、营业收入、税收合计不能为空，保存失败!");
                                return false;
                            }
                        }
                    }
                }

                //营业收入＞5000000000元时，那么营业收入预测值应小于上年同期的十倍
                if (yysrbn > 5000000000 && yysrbn > Math.Round(yysr * 10, 2, MidpointRounding.AwayFromZero))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n营业收入预测>500000万,那么营业收入预测值应小于上年实际完成的十倍。请核实营业收入下季度预测。，保存失败!");
                    return false;
                }

                // For example, a prior-year tax of 20000000 allows up to 200000000. A forecast of
                // 150000000 passes and 250000000 fails, and any forecast of 100000000 or less is
                // not tested.
                if (shljbn > 100000000 && shljbn > Math.Round(shlj * 10, 2, MidpointRounding.AwayFromZero))
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n如果月预测国内税收合计下季度预测>10000万,那么国内税收合计下季度预测应小于上年实际完成的十倍。保存失败!");
                    return false;
                }

                // Each sum now includes qt, so a total supported only by row 45 passes.
                if (shljbn != 0 && (grzzsbn + xfssbn + qysdsbn + grsdsbn + qtbn) == 0)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n月预测国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                    return false;
                }
                if (shlj != 0 && (grzzs + xfsd + qysds + grsds + qt) == 0)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n上年同期列国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                    return false;
                }
                if (shlj1 != 0 && (grzzs1 + xfsd1 + qysds1 + grsds1 + qt1) == 0)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n全年预测列国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                    return false;
                }
                if (shlj2 != 0 && (grzzs2 + xfsd2 + qysds2 + grsds2 + qt2) == 0)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n全年实际列国内税收合计(元)有数，分税种其中项必须有数保存失败!");
                    return false;
                }

                // Each judgement item uses -1 for unanswered. Convert.ToInt32 also accepts numeric
                // strings and other numeric types, which the direct cast on 805 does not.
                int hyjqzk = 0;
                int ztqk = 0;
                int zyjyzb = 0;
                int ldzj = 0;
                int gdzctz = 0;
                int qtxm = 0;
                int qysdeYezj = 0;
                int qysdenyezj = 0;
                // Rows 16 and 17 are read first but tested only after the required groups in rows
                // 3 to 15. A missing item there is therefore reported before the rule for items 11
                // and 12.
                if (sv.Cells[16, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[16, 1].Value.ToString() != "-1")
                        {
                            // A non-numeric string makes Convert.ToInt32 throw a FormatException,
                            // which the catch turns into -1.
                            qysdeYezj = Convert.ToInt32(sv.Cells[16, 1].Value);
                        }
                        else
                        {
                            qysdeYezj = -1;
                        }
                    }
                    catch
                    {
                        qysdeYezj = -1;
                    }
                }
                else
                {
                    qysdeYezj = -1;
                }

                if (sv.Cells[17, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[17, 1].Value.ToString() != "-1")
                        {
                            qysdenyezj = Convert.ToInt32(sv.Cells[17, 1].Value);
                        }
                        else
                        {
                            qysdenyezj = -1;
                        }
                    }
                    catch
                    {
                        qysdenyezj = -1;
                    }
                }
                else
                {
                    qysdenyezj = -1;
                }

                //一、本行业景气状况判断第1项至第3项均不能为空
                for (int x = 3; x <= 5; x++)
                {
                    // For example, rows 3 and 4 answered and row 5 null give -1 on the third pass,
                    // and the save fails. The same pattern repeats for each group below.
                    if (sv.Cells[x, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[x, 1].Value.ToString() != "-1")
                            {
                                hyjqzk = Convert.ToInt32(sv.Cells[x, 1].Value);
                            }
                            else
                            {
                                hyjqzk = -1;
                            }
                        }
                        catch
                        {
                            hyjqzk = -1;
                        }
                    }
                    else
                    {
                        hyjqzk = -1;
                    }
                    if (hyjqzk == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n一、本行业景气状况判断第1项至第3项均不能为空，保存失败!");
                        return false;
                    }
                }
                //二、本企业生产经营状况判断“总体情况”第4项至第6项均不能为空
                for (int x = 8; x <= 10; x++)
                {
                    if (sv.Cells[x, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[x, 1].Value.ToString() != "-1")
                            {
                                ztqk = Convert.ToInt32(sv.Cells[x, 1].Value);
                            }
                            else
                            {
                                ztqk = -1;
                            }
                        }
                        catch
                        {
                            ztqk = -1;
                        }
                    }
                    else
                    {
                        ztqk = -1;
                    }
                    if (ztqk == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“总体情况”第4项至第6项均不能为空，保存失败!");
                        return false;
                    }
                }
                //二、本企业生产经营状况判断“主要经营指标”第7项至第10项均不能为空
                for (int x = 12; x <= 15; x++)
                {
                    if (sv.Cells[x, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[x, 1].Value.ToString() != "-1")
                            {
                                zyjyzb = Convert.ToInt32(sv.Cells[x, 1].Value);
                            }
                            else
                            {
                                zyjyzb = -1;
                            }
                        }
                        catch
                        {
                            zyjyzb = -1;
                        }
                    }
                    else
                    {
                        zyjyzb = -1;
                    }
                    if (zyjyzb == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“主要经营指标”第7项至第10项均不能为空，保存失败!");
                        return false;
                    }
                }
                // Exactly one of items 11 and 12 must be answered, as on 805.
                if (qysdeYezj == -1 && qysdenyezj == -1)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“主要经营指标”第11项和第12项不能同时为空，保存失败!");
                    return false;
                }
                else if (qysdeYezj != -1 && qysdenyezj != -1)
                {
                    MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“主要经营指标”第11项和第12项不能同时填写，保存失败!");
                    return false;
                }
                //二、本企业生产经营状况判断“流动资金”第13项至第14项均不能为空
                for (int x = 19; x <= 20; x++)
                {
                    if (sv.Cells[x, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[x, 1].Value.ToString() != "-1")
                            {
                                ldzj = Convert.ToInt32(sv.Cells[x, 1].Value);
                            }
                            else
                            {
                                ldzj = -1;
                            }
                        }
                        catch
                        {
                            ldzj = -1;
                        }
                    }
                    else
                    {
                        ldzj = -1;
                    }
                    if (ldzj == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“流动资金”第13项至第14项均不能为空，保存失败!");
                        return false;
                    }
                }
                //二、本企业生产经营状况判断“固定资产投资”第15项至第16项均不能为空
                for (int x = 22; x <= 23; x++)
                {
                    if (sv.Cells[x, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[x, 1].Value.ToString() != "-1")
                            {
                                gdzctz = Convert.ToInt32(sv.Cells[x, 1].Value);
                            }
                            else
                            {
                                gdzctz = -1;
                            }
                        }
                        catch
                        {
                            gdzctz = -1;
                        }
                    }
                    else
                    {
                        gdzctz = -1;
                    }
                    if (gdzctz == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n二、本企业生产经营状况判断“固定资产投资”第15项至第16项均不能为空，保存失败!");
                        return false;
                    }
                }
                //三、其他，第21项至第26项均不能为空
                for (int x = 30; x <= 35; x++)
                {
                    if (sv.Cells[x, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[x, 1].Value.ToString() != "-1")
                            {
                                qtxm = Convert.ToInt32(sv.Cells[x, 1].Value);
                            }
                            else
                            {
                                qtxm = -1;
                            }
                        }
                        catch
                        {
                            qtxm = -1;
                        }
                    }
                    else
                    {
                        qtxm = -1;
                    }
                    if (qtxm == -1)
                    {
                        MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n三、其他，第21项至第26项均不能为空，保存失败!");
                        return false;
                    }
                }

                if (GetZDSYNowMonthSQ25811())
                {

                    decimal nxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 1].Text);//38  1
                    decimal shnxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text);//38  2

                    decimal nxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 1].Text);//40  1   
                    decimal shnxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);//40  2

                    // Same band checks as 805, applied only above 50000000 of prior-year tax.
                    if (shnxhjzbship > 50000000)
                    {
                        if (nxhjyysr > Math.Round(shnxhjyysr * 1.5m, 2, MidpointRounding.AwayFromZero))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“营业收入（元）”应小于等于上年实际完成列“营业收入（元）”的1.5倍，保存失败!");
                            return false;
                        }
                        if (nxhjzbship > Math.Round(shnxhjzbship * 1.5m, 2, MidpointRounding.AwayFromZero))
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“国内税收合计(元)”应小于等于上年实际完成列“国内税收合计(元)”的1.5倍，保存失败!");
                            return false;
                        }
                        // For example, prior revenue of 80000000 allows forecasts from 80000000 to
                        // 120000000 once the tax gate is passed.
                        if (nxhjyysr < shnxhjyysr)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“营业收入（元）”应大于上年实际完成列“营业收入（元）”，保存失败!");
                            return false;
                        }
                        if (nxhjzbship < shnxhjzbship)
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n请核实下季度预测数。在2、5、8、11月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“国内税收合计(元)”应大于上年实际完成列“国内税收合计(元)”的1.5倍，保存失败!");
                            return false;
                        }

                    }

                }


                if (GetZDSYNowMonthSQ258())
                {

                    decimal nxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 1].Text);//38  1
                    decimal shnxhjyysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 2].Text);//38  2
                    decimal nxhjlrze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 1].Text);//39  1
                    decimal shnxhjlrze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text);//39  2
                    decimal nxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 1].Text);//40  1   
                    decimal shnxhjzbship = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text);//40  2

                    // Warning only, with no return: the save is not blocked by this range check.
                    if (shnxhjzbship > 50000000)
                    {
                        if (nxhjyysr > Math.Round(shnxhjyysr * 1.5m, 2, MidpointRounding.AwayFromZero)
                            ||
                            nxhjyysr < Math.Round(shnxhjyysr / 2, 2, MidpointRounding.AwayFromZero)
                            )
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n在2、5、8月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“营业收入（元）”行应大于等于上年实际完成列“营业收入（元）”行数值的50%且小于等于上年实际完成列“营业收入（元）”的1.5倍!");
                        }
                        // For example, prior profit of 60000000 gives a warning band from 30000000
                        // to 90000000, and a forecast outside it only shows the message.
                        if (nxhjlrze > Math.Round(shnxhjlrze * 1.5m, 2, MidpointRounding.AwayFromZero)
                            ||
                            nxhjlrze < Math.Round(shnxhjlrze / 2, 2, MidpointRounding.AwayFromZero)
                            )
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n在2、5、8月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“利润总额（元）”行应大于等于上年实际完成列“利润总额（元）”行数值的50%且小于等于上年实际完成列“利润总额（元）”的1.5倍!");
                        }
                        if (nxhjzbship > Math.Round(shnxhjzbship * 1.5m, 2, MidpointRounding.AwayFromZero)
                            ||
                            nxhjzbship < Math.Round(shnxhjzbship / 2, 2, MidpointRounding.AwayFromZero)
                            )
                        {
                            MessageEx.ShowWarnMsg($"{sv.SheetName}：\r\n在2、5、8月税期，如果国内税收合计(元)>5000万；那么四、主要指标预测月预测列“国内税收合计(元)”行应大于等于上年实际完成列“国内税收合计(元)”行数值的50%且小于等于上年实际完成列“营业收入（元）”的1.5倍!");
                        }

                    }


                }

                if (GetZDSYNowMonthSQ11())
                {
                }

            }
            // Reached only when no rule for this sheet's Tag failed. An unrecognised Tag also
            // returns true after the 801 block is skipped.
            return true;
        }
    }
}
