/*
 * Runs the withholding enterprise income tax report in a FarPoint spreadsheet, from choosing
 * report sheets to local saving, before the declare dialog takes over. On Shown, the report
 * definitions become pubXMLFileLst entries, the sheets are built, and the active sheet's stored
 * rows are written into fixed cells. Save reads those same cells back into four detail tables
 * under one header record found by taxpayer ID, report type and day string. Shared state keeps
 * things in step: NowDayandXuanzheDay picks the day to load, bIsClickSheet gates reloading, and
 * SBFS picks the title and method texts. The withholding-type cell picks which lower block is
 * editable.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.EditingControls;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 中华人民共和国扣缴企业所得税报告表
    /// </summary>
    public partial class frmOD_SDS_KJQYSDS : Form,IFormState, IOD_SB_DeclareState
    {

        /// <summary>
        /// Only builds the controls. The report list, the sheets and their data are all filled
        /// later, in the Load and Shown handlers.
        /// </summary>
        public frmOD_SDS_KJQYSDS()
        {
            InitializeComponent();
        }

        #region 加载
        /// <summary>
        /// 加载XML文件信息表信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first stops a repeated call from adding each definition twice.
            // tsbSelect_Click calls this after swapping in a new list, so there the clear acts on
            // an empty list.
            pubXMLFileLst.Clear();
            // The definitions for this tax category are sorted by OrderNo, so entries and sheets
            // follow that order and not the storage order.
            List<OD_BB_BXX> modLst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_SZLB.KJQYSDS);
            modLst = modLst.OrderBy(r => r.OrderNo).ToList();
            //不需要加载的表格
            for (int i = 0; i < modLst.Count; i++ )
            {
                // Entries for the contract filing report type KJQYSDSHTBAJ are taken out here, so
                // no sheet or list entry is built for that type in this form.
                if (modLst[i].BDH == (int)EnumOD_SB_BBLX.KJQYSDSHTBAJ)
                {
                    modLst.Remove(modLst[i]);
                }
            }

            for (int i = 0; i < modLst.Count; i++)
            {
                // Each definition becomes one entry whose template path is built under
                // StartupPath\OnlineDeclare\BBBY from its XmlPath. IsMust and IsVisible both come
                // from the same test, so a mandatory definition starts visible and any other
                // starts hidden. Both load flags start false and are set later by sheet building
                // and Load_SB_Data.
                OD_XMLFileInfoEx xmlFile = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = modLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", modLst[i].XmlPath),
                    IsMust = (modLst[i].IsMust == (int)EnumOD_SB_SFBT.Yes),
                    IsVisible = (modLst[i].IsMust == (int)EnumOD_SB_SFBT.Yes),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // The list's order matters later: tsbExport_Click pairs entry i with sheet i for
                // its progress text.
                pubXMLFileLst.Add(xmlFile);
            }

            //不需要加载的表格
            string nowday = string.Empty;
            // The selection lookup uses the form's working day, which the Load handler sets and
            // fpSpread1_Change can move to another day, so selections stored for other days are
            // not applied.
            nowday = NowDayandXuanzheDay;
            // Fetches the reports this taxpayer has chosen for the tax category on that day. Only
            // their BDH values are used below.
            List<OD_BB_BXXSel> modSelLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_SZLB.KJQYSDS,nowday);
            for (int i = 0; i < modSelLst.Count; i++)
            {
                // The contract filing type is dropped from the selection as well, matching its
                // removal from the definitions above.
                if (modSelLst[i].BDH == (int)EnumOD_SB_BBLX.KJQYSDSHTBAJ)
                {
                    modSelLst.Remove(modSelLst[i]);
                }
            }

            // A chosen report is made visible by matching BDH against the entries. The inner loop
            // stops at the first matching entry. A selected BDH with no entry changes nothing.
            for (int i = 0; i < modSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Visibility is only switched on here, never off, so mandatory reports stay
                    // visible whatever the selection says.
                    if (modSelLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion
      
        #region 保存
        /// <summary>
        /// 保存前验证
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ends the cell edit that is in progress, so the Text values read below include what
            // the user is still typing. Without this the last typed value would not be checked.
            fpSpread1.StopCellEditing();


            // 中华人民共和国扣缴企业所得税报告表
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {
                #region 保存验证
                DateTime ksrQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text));
                DateTime jzrQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 1].Text));
                // The two comparisons below are exact, so any converted start or declaration value
                // other than today at midnight fails the check.
                DateTime jrrQ = Convert.ToDateTime(DateTime.Now.ToShortDateString());

                // Saving is refused unless the period start is today. The message shown says this
                // start date must be the current date.
                if (ksrQ != jrrQ )
                {
                    MessageEx.ShowWarnMsg("保存报表时“税款所属期起”应为当前日期，保存失败");
                    return false;
                }

                // The declaration date at (6,1) must also equal today. These two date checks run
                // before the emptiness checks for the same cells.
                if (jzrQ != jrrQ)
                {
                    MessageEx.ShowWarnMsg("保存报表时“申报日期”应为当前日期，保存失败");
                    return false;
                }

                // Each check returns false at its first failure, so the user sees one warning at a
                // time, in the order the checks are written.
                if (String.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第5栏纳税人基本信息“代扣代缴义务人识别号”不能为空，保存失败");
                    return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[4,4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第5栏纳税人基本信息“扣缴义务人名称”不能为空，保存失败");
                    return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[5, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第6栏纳税人基本信息“税款所属期起”不能为空，保存失败");
                    return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[6, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第7栏纳税人基本信息“申报日期”不能为空，保存失败");
                    return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[7, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第8栏纳税人基本信息：“扣缴义务人类型”不能为空，保存失败");
                    return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[8, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第9栏纳税人基本信息：“登记注册类型”不能为空，保存失败");
                    return false;
                }
                if (String.IsNullOrEmpty(sv.Cells[8, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第9栏纳税人基本信息：“行业”不能为空，保存失败");
                    return false;
                }
                // FjmzznssbhIsFitRule checks the identifier at (4,1). The warning says the field
                // must not be empty and may hold only digits and uppercase letters.
                if (!FP_Str_Check.FjmzznssbhIsFitRule(sv, 4, 1, 1))//收款
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "第5栏“纳税人基本信息”“代扣代缴义务人识别号”不符合验证规则的,纳税人识别号不能为空，且只能输入数字和大写字母，请重新录入。”");
                    return false;
                }
                // The same rule is applied to the withholding agent's identifier at (10,1).
                if (!FP_Str_Check.FjmzznssbhIsFitRule(sv, 10, 1, 1))//收款
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "第11栏“扣缴义务人基本信息：”“纳税人识别号”不符合验证规则的,纳税人识别号不能为空，且只能输入数字和大写字母，请重新录入。”");
                    return false;
                }
                    

                if (String.IsNullOrEmpty(sv.Cells[11, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第12栏扣缴义务人基本信息：“名称,中：”不能为空，保存失败");
                    return false;
                }
                

                if (String.IsNullOrEmpty(sv.Cells[13, 2].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("第14栏扣缴义务人基本信息：“地址,中：”不能为空，保存失败");
                    return false;
                }
                // The postcode at (14,4) is checked with IsFitRuleNumWithKong. The warning says
                // only digits are allowed.
                if (!FP_Str_Check.IsFitRuleNumWithKong(sv.Cells[14, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "第15栏“扣缴义务人基本信息：”“邮政编码”不符合验证规则，邮政编码只能输入数字，请重新录入。”");
                    return false;
                }                    

                // The withheld taxpayer's identifier at (16,1) gets the same rule. The save later
                // sends this value to JKDJXH.
                if (!FP_Str_Check.FjmzznssbhIsFitRule(sv, 16, 1, 1))//收款
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "第17栏“纳税人基本信息：”“被扣缴纳税人识别号”不符合验证规则的,纳税人识别号不能为空，且只能输入数字和大写字母，请重新录入。”");
                    return false;
                }

                    // The block below lists the withheld taxpayer's mandatory text fields from
                    // rows 16 to 24. Each row and column pair matches the field read in
                    // SaveOD_SDS_KJQYSDSBGB.
                    if (String.IsNullOrEmpty(sv.Cells[16, 4].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第17栏纳税人基本信息：“被扣缴纳税人名称”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[18, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第19栏纳税人基本信息：“居民国（地区）名称及代码”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[17, 5].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第18栏纳税人基本信息：“在中国境内名称，中：”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[19, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第20栏纳税人基本信息：“在其居民国名称,中：”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[19, 5].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第20栏纳税人基本信息：“在其居民国地址,中：”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[21, 2].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第22栏纳税人基本信息：“申报所得类型及代码”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[21, 4].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第22栏纳税人基本信息：“本次申报所得取得日期”不能为空，保存失败");
                        return false;
                    }

                    if (String.IsNullOrEmpty(sv.Cells[22, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第23栏纳税人基本信息：“合同名称”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[22, 3].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第23栏纳税人基本信息：“合同编号”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[22, 5].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第23栏纳税人基本信息：“合同登记编号”不能为空，保存失败");
                        return false;
                    }

                    if (String.IsNullOrEmpty(sv.Cells[23, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第24栏纳税人基本信息：“合同执行起始时间”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[23, 4].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第24栏纳税人基本信息：“合同执行终止时间”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[24, 1].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第25栏纳税人基本信息：“合同币种”不能为空，保存失败");
                        return false;
                    }
                    // This test uses Value and not Text because the save reads this cell's Value
                    // and casts it to int.
                    if (sv.Cells[24, 3].Value == null)
                    {
                        MessageEx.ShowWarnMsg("第25栏纳税人基本信息：“是否支付标准”不能为空，保存失败");
                        return false;
                    }
                    if (String.IsNullOrEmpty(sv.Cells[24, 5].Text.Trim()))
                    {
                        MessageEx.ShowWarnMsg("第25栏纳税人基本信息：“合同总金额”不能为空，保存失败");
                        return false;
                    }
                    // BijiaoTime fails only when both dates are present and the start is later.
                    // Empty input and conversion errors count as passing, but both cells were
                    // already required above.
                    bool pdzbz = BijiaoTime(sv.Cells[23, 1].Text.Trim(), sv.Cells[23, 4].Text.Trim());
                    if (!pdzbz)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "第24栏“纳税人基本信息：”“合同执行起始时间”应小于等于“合同执行终止时间”，请重新录入。”");
                        return false;
                    }
                        #region 第26至28栏

                        // Rows 25 to 27, column 1, hold yes/no answers, and column 4 of the same
                        // rows holds the detail each answer governs.
                        string str6 = sv.Cells[25, 1].Text.Trim();
                        string str7 = sv.Cells[26, 1].Text.Trim();
                        string str8 = sv.Cells[27, 1].Text.Trim();

                        string str9 = sv.Cells[25, 4].Text.Trim();
                        string str10 = sv.Cells[26, 4].Text.Trim();
                        string str11 = sv.Cells[27, 4].Text.Trim();
                        // Rule per row: 是 requires a detail, 否 requires an empty detail, and any
                        // other text only has to be non-empty. For example 是 with an empty detail
                        // fails, and 否 with a detail fails.
                        if (str6 == "是")
                        {
                            if (String.IsNullOrEmpty(str9))
                            {
                                MessageEx.ShowWarnMsg("“是否享受税收协定待遇”选择了是第26栏“适用税收协定条款”不能为空");
                                return false;
                            }

                        }
                        else if (str6 == "否")
                        {
                            if (!String.IsNullOrEmpty(str9))
                            {
                                MessageEx.ShowWarnMsg("“是否享受税收协定待遇”选择了否第26栏“适用税收协定条款”必须为空");
                                return false;
                            }
                        }
                        else
                        {
                            // This branch is reached only when the answer is neither 是 nor 否.
                            // Because of that, the only failure here is an empty answer.
                            if (String.IsNullOrEmpty(str6))
                            {
                                MessageEx.ShowWarnMsg("第26栏“是否享受税收协定待遇”不能为空");
                                return false;
                            }
                        }

                        if (str7 == "是")
                        {
                            if (String.IsNullOrEmpty(str10))
                            {
                                MessageEx.ShowWarnMsg("第27栏“是否享受其他类协定待遇”选择了是“其他类协定名称”不能为空");
                                return false;
                            }

                        }
                        else if (str7 == "否")
                        {
                            if (!String.IsNullOrEmpty(str10))
                            {
                                MessageEx.ShowWarnMsg("第27栏“是否享受其他类协定待遇”选择了否“其他类协定名称”必须为空");
                                return false;
                            }
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(str7))
                            {
                                MessageEx.ShowWarnMsg("第27栏“是否享受其他类协定待遇”不能为空");
                                return false;
                            }
                        }

                        if (str8 == "是")
                        {
                            if (String.IsNullOrEmpty(str11))
                            {
                                MessageEx.ShowWarnMsg("第28栏“是否享受国内税法优惠”选择了是“国内税法优惠项目”不能为空");
                                return false;
                            }

                        }
                        else if (str8 == "否")
                        {
                            if (!String.IsNullOrEmpty(str11))
                            {
                                MessageEx.ShowWarnMsg("第28栏“是否享受国内税法优惠”选择了否“国内税法优惠项目”必须为空");
                                return false;
                            }
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(str8))
                            {
                                MessageEx.ShowWarnMsg("第28栏“是否享受国内税法优惠”不能为空");
                                return false;
                            }
                        } 
                        #endregion

                         // Counts the 是 answers in rows 25 to 27. For example 是, 否, 是 gives
                         // shengji = 2, and the save is refused because more than one is selected.
                         int shengji =0 ; 
                       
                        for (int i = 25; i <= 27; i++)
                        {
                            string shi = sv.Cells[i, 1].Text.Trim();
                            if (shi == "是")
                            {
                                shengji++;
                                
                            }
                           
                        }
                        if (shengji > 1)
                        {


                            MessageEx.ShowWarnMsg("是否享受税收协定待遇，是否享受其他类协定待遇，是否享受国内税法优惠；不能同时选择“是”，请重新选择");
                            return false;

                        }
                        // The withholding type at (7,1) decides which lower block must be filled.
                        // 法定源泉扣缴 needs the block from row 30; any other text, 指定扣缴 included, needs
                        // the block from row 46.
                        string kjywlxz = sv.Cells[7, 1].Text.Trim();
                        if (kjywlxz == "法定源泉扣缴")
                        {
                            // Row 31 column 4 holds a currency name, not an amount. This is why
                            // the save stores it separately from the numeric lines.
                            if (String.IsNullOrEmpty(sv.Cells[31, 4].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“以下内容适用于法定源泉扣缴和自行申报情况填写：”第2行“本次申报收入,外币名称”不能为空，保存失败");
                                return false;
                            }
                            if (String.IsNullOrEmpty(sv.Cells[20, 2].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时第21栏“在其居民国名称,英：”不能为空，保存失败");
                                return false;
                            }
                            if (String.IsNullOrEmpty(sv.Cells[20, 5].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时第21栏“在其居民国地址,英：”不能为空，保存失败");
                                return false;
                            }
                            // Both amount checks compare the converted decimal with 0, so the
                            // result the converter gives for a blank cell decides whether a blank
                            // passes.
                            if ((OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 4].Text)) == 0)
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第3行“金额”不能为空且不能为0，保存失败");
                                return false;
                            }
                            if ((OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 4].Text)) == 0)
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择法定源泉扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第4行“汇率”不能为空且不能为0，保存失败");
                                return false;
                            }

                        }
                        else
                        {
                            // The other branch only checks the industry at (46,4) and the total at
                            // (47,4). It does not look at the row 20 English fields.
                            if (String.IsNullOrEmpty(sv.Cells[46, 4].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择指定扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第15行“行业”不能为空，保存失败");
                                return false;
                            }
                            if ((OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 4].Text)) == 0)
                            {
                                MessageEx.ShowWarnMsg("扣缴义务人类型选择指定扣缴时“以下内容适用于主管税务机关指定扣缴情况填写：”第16行“本次申报的收入总额”不能为空且不能为0，保存失败");
                                return false;
                            }
                        }

               #endregion
            }
            // Sheets with any other tag reach here with no checks and pass.
            return true;
        }

        /// <summary>
        /// 保存中华人民共和国扣缴企业所得税报告表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SDS_KJQYSDSBGB(SheetView sv)
        {
            // bdh comes from the sheet's tag and is used only to read that sheet's formula flag.
            // The header and the rows below always use the KJQYSDSBGB type.
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;

            // The header is looked up by taxpayer ID, report type and OD_SB_Date.DayString.
            // Loading uses NowDayandXuanzheDay instead, so the two keys differ once the user picks
            // another start date.
            string nowDay = OD_SB_Date.DayString;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSBGB, nowDay);
            // When no header exists, one is added and then read back, so the lines below use the
            // BXH of the stored record.
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_BBLX.KJQYSDSBGB,
                    SSSQ = nowDay,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSBGB, nowDay);
            }

            // If the read-back still returns null, nothing is saved and no message is shown. The
            // caller still reports success.
            if (bsy != null)
            {
                // Every save refreshes the entry time and the formula-check flag on the existing
                // header.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                //税种申报方式
                string by2 = SBFS != null ? SBFS : "没有获取到税种申报方式";

                // Sections one to three each get a single row with LC 1. Section four gets 22
                // rows, one per LC.
                List<OD_SDS_KJQYSDSBGB1> ls1 = new List<OD_SDS_KJQYSDSBGB1>();
                List<OD_SDS_KJQYSDSBGB2> ls2 = new List<OD_SDS_KJQYSDSBGB2>();
                List<OD_SDS_KJQYSDSBGB3> ls3 = new List<OD_SDS_KJQYSDSBGB3>();
                List<OD_SDS_KJQYSDSBGB4> ls4 = new List<OD_SDS_KJQYSDSBGB4>();

                //纳税人基本信息
                OD_SDS_KJQYSDSBGB1 model1 = new OD_SDS_KJQYSDSBGB1();
                model1.BXH = bsy.BXH;
                model1.LC = 1;
                // These cell-to-field pairs must stay the reverse of LoadOD_SDS_KJQYSDSBGB. Moving
                // a field on the sheet means changing both methods.
                model1.DKDJYWRSBH = sv.Cells[4, 1].Text.Trim();
                model1.KJYWRMC = sv.Cells[4, 4].Text.Trim();
                // Date cells are turned into values with GetDatetimeFromCellText2, the same helper
                // Check_Data uses for its date comparisons.
                model1.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text.Trim());
                model1.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 4].Text.Trim());
                model1.SBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 1].Text.Trim());
                model1.SBLX = sv.Cells[6, 4].Text.Trim();
                model1.KJYWRLXMC = sv.Cells[7, 1].Text.Trim();
                model1.SBFS = sv.Cells[7, 4].Text.Trim();
                model1.DJZCLXMC = sv.Cells[8, 1].Text.Trim();
                model1.HYMC = sv.Cells[8, 4].Text.Trim();
                // A non-empty withheld-taxpayer ID is sent to JKDJXH, and its result is stored as
                // text in BY1. An empty ID stores "" and makes no remote call.
                if (!String.IsNullOrEmpty(sv.Cells[16, 1].Text.Trim()))
                {
                    object djxh = JKDJXH(sv.Cells[16, 1].Text.Trim());
                    model1.BY1 = djxh.ToString();
                }
                else
                {
                    model1.BY1 = "";
                }
                // BY2 of every table row carries SBFS, or fixed text saying no declaration method
                // was received when SBFS is null.
                model1.BY2 = by2;
                ls1.Add(model1);

                //扣缴义务人基本信息
                OD_SDS_KJQYSDSBGB2 model2 = new OD_SDS_KJQYSDSBGB2();
                model2.BXH = bsy.BXH;
                model2.LC = 1;
                // Agent data comes from rows 10 to 14. The Chinese and English name and address
                // sit in rows 11/12 and 13/14 of column 2.
                model2.NSRSBH = sv.Cells[10, 1].Text.Trim();
                model2.JJLXMC = sv.Cells[10, 4].Text.Trim();
                model2.MCZ = sv.Cells[11, 2].Text.Trim();
                model2.MCY = sv.Cells[12, 2].Text.Trim();
                model2.JJHYFLMC = sv.Cells[11, 4].Text.Trim();
                model2.LXR = sv.Cells[12, 4].Text.Trim();
                model2.DZZ = sv.Cells[13, 2].Text.Trim();
                model2.DZY = sv.Cells[14, 2].Text.Trim();
                model2.LXDH = sv.Cells[13, 4].Text.Trim();
                model2.YZBM = sv.Cells[14, 4].Text.Trim();
                model2.BY2 = by2;
                ls2.Add(model2);

                //被扣缴纳税人基本信息
                OD_SDS_KJQYSDSBGB3 model3 = new OD_SDS_KJQYSDSBGB3();
                model3.BXH = bsy.BXH;
                model3.LC = 1;
                // Withheld-taxpayer data comes from rows 16 to 27, the same cells Check_Data
                // validated.
                model3.BKJNSRSBH = sv.Cells[16, 1].Text.Trim();
                model3.BKJNSRMC = sv.Cells[16, 4].Text.Trim();
                model3.ZQJMGNSRSBH = sv.Cells[17, 1].Text.Trim();
                // The country is stored as the cell text, a space, and the code found for that
                // text. Loading splits on spaces and keeps only the first part, so a name that
                // itself contains a space comes back as its first word.
                model3.JMGDQMC = sv.Cells[18, 1].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[18, 1].Text).gjdm;
                model3.ZZGJNMCZ = sv.Cells[17, 5].Text.Trim();
                model3.ZZGJNMCY = sv.Cells[18, 5].Text.Trim();
                model3.ZJMGMCZ = sv.Cells[19, 2].Text.Trim();
                model3.ZJMGMCY = sv.Cells[20, 2].Text.Trim();
                model3.ZJMCDZZ = sv.Cells[19, 5].Text.Trim();
                model3.ZJMCDZY = sv.Cells[20, 5].Text.Trim();
                model3.SBSDLXMC = sv.Cells[21, 2].Text.Trim();
                model3.BCSBSDQDRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[21, 4].Text.Trim());
                model3.HTMC = sv.Cells[22, 1].Text.Trim();
                model3.HTBH = sv.Cells[22, 3].Text.Trim();
                model3.HTDJBH = sv.Cells[22, 5].Text.Trim();
                model3.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[23, 1].Text.Trim());
                model3.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[23, 4].Text.Trim());
                // The contract currency is stored the same way, as the name plus the HBSZ_DM code
                // found for it.
                model3.HTBZMC = sv.Cells[24, 1].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sv.Cells[24, 1].Text).HBSZ_DM;
                // SFZFBZ becomes -1 when the cell is null, when its value prints as "-1", or when
                // unboxing to int throws. A value boxed as a long or a string therefore also
                // stores -1.
                if (sv.Cells[24, 3].Value != null)
                {
                    try
                    {
                        if (sv.Cells[24, 3].Value.ToString() != "-1")
                        {
                            model3.SFZFBZ = (int)sv.Cells[24, 3].Value;
                        }
                        else
                        {
                            model3.SFZFBZ = -1;
                        }
                    }
                    catch
                    {
                        model3.SFZFBZ = -1;
                    }
                }
                else
                {
                    model3.SFZFBZ = -1;
                }
                // The contract total is converted with GetDecimalFromCellText, the converter
                // Check_Data uses for its zero tests.
                model3.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 5].Text.Trim());
                // The three yes/no answers and their three details are stored as plain trimmed
                // text.
                model3.SFXSSSXDDY = sv.Cells[25, 1].Text.Trim();
                model3.SFXSQTXDDY = sv.Cells[26, 1].Text.Trim();
                model3.SFXSGNSFYH = sv.Cells[27, 1].Text.Trim();
                model3.SYSSXDTK = sv.Cells[25, 4].Text.Trim();
                model3.QTLXDMC = sv.Cells[26, 4].Text.Trim();
                model3.GNSFYHXM = sv.Cells[27, 4].Text.Trim();
                model3.BY2 = by2;
                ls3.Add(model3);

                //应纳税所得额计算及税款缴纳情况
                for (int i = 1; i <= 22; i++)
                {
                    // LC 1 to 14 read rows LC+29, which is 30 to 43. LC 15 to 22 read rows LC+31,
                    // which is 46 to 53. For example LC 5 reads row 34 and LC 16 reads row 47.
                    OD_SDS_KJQYSDSBGB4 model4 = new OD_SDS_KJQYSDSBGB4();
                    model4.BXH = bsy.BXH;
                    model4.LC = i;
                    if (i >= 1 && i <= 14)
                    {
                        // LC 2 maps to row 31, which holds the currency name, so its numeric value
                        // is forced to 0 and the name goes into YFSBSJWBMC.
                        if (i != 2)
                        {
                            model4.YFSBSJShuZhi = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 29, 4].Text.Trim());
                        }
                        else
                        {
                            model4.YFSBSJShuZhi = 0;
                        }
                        // Each of the first 14 rows repeats the currency name and code from
                        // (31,4), not only the LC 2 row.
                        model4.YFSBSJWBMC = sv.Cells[31, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sv.Cells[31, 4].Text).HBSZ_DM;
                    }
                    if (i >= 15 && i <= 22)
                    {
                        // LC 15 maps to row 46, the industry text, so its value is 0 and every row
                        // from 15 to 22 carries the industry in YFSBSJHYMC.
                        if (i != 15)
                        {
                            model4.YFSBSJShuZhi = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 31, 4].Text.Trim());
                        }
                        else
                        {
                            model4.YFSBSJShuZhi = 0;
                        }
                        model4.YFSBSJHYMC = sv.Cells[46, 4].Text.Trim();
                    }
                    model4.BY2 = by2;
                    ls4.Add(model4);
                }

                // Each DeleteAddTran replaces the stored rows for this BXH with the new list. The
                // four tables are written by four separate calls, in order.
                BLLInstance.CreateOD_SDS_KJQYSDSBGB1().DeleteAddTran(bsy.BXH, ls1);
                BLLInstance.CreateOD_SDS_KJQYSDSBGB2().DeleteAddTran(bsy.BXH, ls2);
                BLLInstance.CreateOD_SDS_KJQYSDSBGB3().DeleteAddTran(bsy.BXH, ls3);
                BLLInstance.CreateOD_SDS_KJQYSDSBGB4().DeleteAddTran(bsy.BXH, ls4);
                // The operation log is written only after all four tables have been written.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-扣缴企业所得税报告表-保存数据");
            }
        }

        /// <summary>
        /// 查询XML获取合同备案信息的行数
        /// </summary>
        /// <returns></returns>
        private int GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX()
        {
            // Returns 0 unless the active sheet is the contract filing sheet. Otherwise it returns
            // the first row whose column 0 reads 合同备案信息, or 2 when no row does.
            var sv = fpSpread1.ActiveSheet;
            if((int)sv.Tag != (int)(EnumOD_SB_BBLX.KJQYSDSHTBAJ)) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                // Only column 0 is searched, and the text is trimmed before comparing, so
                // surrounding spaces in that cell still match.
                if (sv.Cells[i, 0].Text.Trim() == "合同备案信息") return i; 
            }
            return 2;
        }

        /// <summary>
        /// 保存所有报表
        /// </summary>
        private void Save_SB_All()
        {
            // One progress window covers the whole loop and is closed on every exit path:
            // validation failure, success and exception.
            frmProgress p = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                p.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of the sheets already passed. With 3 sheets it shows 0,
                    // 33 and 66.
                    p.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    p.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // The sheet is made active through the same handlers a tab switch uses.
                        // The direct call to fpSpread1_ActiveSheetChanged loads data only while
                        // bIsClickSheet is true. An exception skips this sheet after logging it.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }
                    // Only the report sheet is checked and saved. A failed check closes the
                    // progress window and ends the whole run, so sheets before it stay saved and
                    // later ones are not visited.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
                    {
                        if (!Check_Data(fpSpread1.Sheets[i]))
                        {
                            p.Close();
                            return;
                        }
                        SaveOD_SDS_KJQYSDSBGB(fpSpread1.Sheets[i]);
                    }
                    // Every sheet reached, whatever its tag, is marked as not edited, so
                    // tsbDeclare_Click will not see it as unsaved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);

                }
                p.Close();
                // The form is activated again because the progress window had the focus.
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                p.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // This log entry is written after success and after an exception, but not after the
            // early return on a failed check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报B-全部保存数据");
        }
        #endregion

        #region 加载
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {

            // sv starts as a detached new sheet and is replaced by the last sheet whose Tag equals
            // inBDH. If no sheet matches, the data below is written into the detached sheet.
            SheetView sv = new SheetView();
            int i;
            for (i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            //1XML信息有验证
            for (i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Loading data for a report whose sheet XML is not loaded throws. Save_SB_All and
                // fpSpread1_Change catch and log this exception.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            //2加载公式启用
            for (i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Load_FormulaEn runs for each matching entry until one is found whose IsLoadData
                // is false. That entry is marked loaded and the loop stops.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (!pubXMLFileLst[i].IsLoadData)
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }
            //3.正式数据
            if (inBDH == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {
                LoadOD_SDS_KJQYSDSBGB(sv);
            }

        }
        /// <summary>
        /// 中华人民共和国扣缴企业所得税报告表加载数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_SDS_KJQYSDSBGB(SheetView sv)
        {
            // SBFS picks the title at (0,0) and the method at (7,4). "ZXSB" selects the
            // self-declaration texts; "KJSB" and any other value, null included, select the
            // withholding texts.
            if (this.SBFS == "KJSB")
            {
                sv.Cells[0, 0].Text = "《中华人民共和国扣缴企业所得税报告表》";
                sv.Cells[7, 4].Text = "扣缴申报";
            }
            else if (this.SBFS == "ZXSB")
            {
                sv.Cells[0, 0].Text = "《中华人民共和国非居民企业所得税自行申报表》";
                sv.Cells[7, 4].Text = "自行申报";
                string djzclx = PublicInfo.Sys_Comp.G3_djzclxDm;        //登记注册类型代码
                string nsrztDM = PublicInfo.Sys_Comp.G3_nsrztDm;
                // Both registration codes must match for self-declaration. Otherwise the message
                // is shown and the whole toolbar is disabled, and nothing in this form enables it
                // again.
                if (djzclx == "351" && nsrztDM == "03")
                { }
                else
                {
                    MessageEx.ShowInfoMsg("你不是非居民企业纳税人，不能申报非居民企业所得税");
                    this.toolStrip1.Enabled = false;
                }
            }
            else
            {
                sv.Cells[0, 0].Text = "《中华人民共和国扣缴企业所得税报告表》";
                sv.Cells[7, 4].Text = "扣缴申报";
            }
            // The header lines always show the logged-in company, whatever is stored in the report
            // rows.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The stored header is looked up with NowDayandXuanzheDay. The Load handler sets it,
            // and fpSpread1_Change changes it when a different start date is entered.
            string nowday = NowDayandXuanzheDay;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSBGB, nowday);
            //bsy部分
            if (model != null)
            {
                // The handler is called directly so the formula and lock state are applied even
                // when Checked already had this value and no event fires.
                if (model.SFGSJY == (int)(EnumOD_SB_SFGSJY.Yes))
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each table is read with a filter text built from the header's integer BXH.
                List<OD_SDS_KJQYSDSBGB1> modsdsqyLst1 = BLLInstance.CreateOD_SDS_KJQYSDSBGB1().GetModelList("BXH = " +model.BXH);
                List<OD_SDS_KJQYSDSBGB2> modsdsqyLst2 = BLLInstance.CreateOD_SDS_KJQYSDSBGB2().GetModelList("BXH = " + model.BXH);
                List<OD_SDS_KJQYSDSBGB3> modsdsqyLst3 = BLLInstance.CreateOD_SDS_KJQYSDSBGB3().GetModelList("BXH = " + model.BXH);
                List<OD_SDS_KJQYSDSBGB4> modsdsqyLst4 = BLLInstance.CreateOD_SDS_KJQYSDSBGB4().GetModelList("BXH = " + model.BXH);
                // The loops write fixed cells, so if a table returns several rows, the last row's
                // values remain on the sheet.
                for (int i = 0; i < modsdsqyLst1.Count; i++)
                {
                    sv.Cells[4, 1].Text = modsdsqyLst1[i].DKDJYWRSBH.ToString();
                    sv.Cells[4, 4].Text = modsdsqyLst1[i].KJYWRMC.ToString();
                    sv.Cells[5, 1].Text = modsdsqyLst1[i].SKSSQQ.ToString();
                    sv.Cells[5, 4].Text = modsdsqyLst1[i].SKSSQQ.ToString();
                    sv.Cells[6, 1].Text = modsdsqyLst1[i].SBRQ.ToString();
                    sv.Cells[6, 4].Text = modsdsqyLst1[i].SBLX.ToString();
                    sv.Cells[7, 1].Text = modsdsqyLst1[i].KJYWRLXMC.ToString();
                    sv.Cells[7, 4].Text = modsdsqyLst1[i].SBFS.ToString();
                    sv.Cells[8, 1].Text = modsdsqyLst1[i].DJZCLXMC.ToString();
                    sv.Cells[8, 4].Text = modsdsqyLst1[i].HYMC.ToString();
                }
                for (int i = 0; i < modsdsqyLst2.Count; i++)
                {
                    sv.Cells[10, 1].Text = modsdsqyLst2[i].NSRSBH.ToString();
                    sv.Cells[10, 4].Text = modsdsqyLst2[i].JJLXMC.ToString();
                    sv.Cells[11, 2].Text = modsdsqyLst2[i].MCZ.ToString();
                    sv.Cells[12, 2].Text = modsdsqyLst2[i].MCY.ToString();
                    sv.Cells[11, 4].Text = modsdsqyLst2[i].JJHYFLMC.ToString();
                    sv.Cells[12, 4].Text = modsdsqyLst2[i].LXR.ToString();
                    sv.Cells[13, 2].Text = modsdsqyLst2[i].DZZ.ToString();
                    sv.Cells[14, 2].Text = modsdsqyLst2[i].DZY.ToString();
                    sv.Cells[13, 4].Text = modsdsqyLst2[i].LXDH.ToString();
                    sv.Cells[14, 4].Text = modsdsqyLst2[i].YZBM.ToString();
                }
                for (int i = 0; i < modsdsqyLst3.Count; i++)
                { 
                    sv.Cells[16, 1].Text = modsdsqyLst3[i].BKJNSRSBH.ToString();
                    sv.Cells[16, 4].Text = modsdsqyLst3[i].BKJNSRMC.ToString();
                    sv.Cells[17, 1].Text = modsdsqyLst3[i].ZQJMGNSRSBH.ToString();
                    // The stored "name code" value is split on spaces and only the name goes back
                    // into the picker cell. An empty value clears the cell.
                    if (modsdsqyLst3[i].JMGDQMC.ToString() != "")
                    {
                        string[] gjdm = modsdsqyLst3[i].JMGDQMC.ToString().Split(' ');
                        sv.Cells[18, 1].Text = gjdm[0];
                    }
                    else
                        sv.Cells[18, 1].Text = "";                    
                    sv.Cells[17, 5].Text = modsdsqyLst3[i].ZZGJNMCZ.ToString();
                    sv.Cells[18, 5].Text = modsdsqyLst3[i].ZZGJNMCY.ToString();
                    sv.Cells[19, 2].Text = modsdsqyLst3[i].ZJMGMCZ.ToString();
                    sv.Cells[20, 2].Text = modsdsqyLst3[i].ZJMGMCY.ToString();
                    sv.Cells[19, 5].Text = modsdsqyLst3[i].ZJMCDZZ.ToString();
                    sv.Cells[20, 5].Text = modsdsqyLst3[i].ZJMCDZY.ToString();
                    sv.Cells[21, 2].Text = modsdsqyLst3[i].SBSDLXMC.ToString();
                    // A date whose text contains 1900 is left blank, so that stored value does not
                    // appear as a real date. Other dates are written with their default ToString.
                    if (!(modsdsqyLst3[i].BCSBSDQDRQ.ToString().Contains("1900")))
                    {
                        sv.Cells[21, 4].Text = modsdsqyLst3[i].BCSBSDQDRQ.ToString();
                    }
                    sv.Cells[22, 1].Text = modsdsqyLst3[i].HTMC.ToString();
                    sv.Cells[22, 3].Text = modsdsqyLst3[i].HTBH.ToString();
                    sv.Cells[22, 5].Text = modsdsqyLst3[i].HTDJBH.ToString();
                    if (!(modsdsqyLst3[i].HTZXQSSJ.ToString().Contains("1900")))
                    {
                        sv.Cells[23, 1].Text = modsdsqyLst3[i].HTZXQSSJ.ToString();
                    }
                    if (!(modsdsqyLst3[i].HTZXZZSJ.ToString().Contains("1900")))
                    {
                        sv.Cells[23, 4].Text = modsdsqyLst3[i].HTZXZZSJ.ToString();
                    }
                    if (modsdsqyLst3[i].HTBZMC.ToString() != "")
                    {
                        string[] lx = modsdsqyLst3[i].HTBZMC.ToString().Split(' ');
                        sv.Cells[24, 1].Text = lx[0];
                    }
                    else
                        sv.Cells[24, 1].Text = "";
                    // SFZFBZ goes into Value, matching the save, which reads Value and treats -1
                    // as no selection.
                    sv.Cells[24, 3].Value = modsdsqyLst3[i].SFZFBZ;
                    sv.Cells[24, 5].Text = modsdsqyLst3[i].HTZJE.ToString();
                    sv.Cells[25, 1].Text = modsdsqyLst3[i].SFXSSSXDDY.ToString();
                    sv.Cells[26, 1].Text = modsdsqyLst3[i].SFXSQTXDDY.ToString();
                    sv.Cells[27, 1].Text = modsdsqyLst3[i].SFXSGNSFYH.ToString();
                    sv.Cells[25, 4].Text = modsdsqyLst3[i].SYSSXDTK.ToString();
                    sv.Cells[26, 4].Text = modsdsqyLst3[i].QTLXDMC.ToString();
                    sv.Cells[27, 4].Text = modsdsqyLst3[i].GNSFYHXM.ToString();

                }
                // This is the reverse of the save's LC mapping. LC 2 restores the currency name to
                // row 31, LC 15 restores the industry to row 46, and other LC values restore
                // numbers to row LC+29 or LC+31.
                for (int i = 0; i < modsdsqyLst4.Count; i++)
                {
                    if (modsdsqyLst4[i].LC >= 1 && modsdsqyLst4[i].LC <= 14)
                    {
                        if (modsdsqyLst4[i].LC != 2)
                        {
                            sv.Cells[modsdsqyLst4[i].LC + 29, 4].Text = modsdsqyLst4[i].YFSBSJShuZhi.ToString();
                        }
                        else
                        {
                            if (modsdsqyLst4[i].YFSBSJWBMC.ToString() != "")
                            {
                                string[] gjdm = modsdsqyLst4[i].YFSBSJWBMC.ToString().Split(' ');
                                sv.Cells[31, 4].Text = gjdm[0];
                            }
                            else
                                sv.Cells[31, 4].Text = "";
                        }

                    }
                    if (modsdsqyLst4[i].LC >= 15 && modsdsqyLst4[i].LC <= 22)
                    {
                        if (modsdsqyLst4[i].LC != 15)
                        {
                            sv.Cells[modsdsqyLst4[i].LC + 31, 4].Text = modsdsqyLst4[i].YFSBSJShuZhi.ToString();
                        }
                        else
                        {
                            sv.Cells[46, 4].Text = modsdsqyLst4[i].YFSBSJHYMC.ToString();
                        }
                    }

                }
            }
            else
            {
                // With no stored header, formula checking is switched on and the cells are filled
                // from company defaults.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                ////表外数据

                LoadkjqysdsSQSJDb();

                // The industry comes from the company's HYDM lookup as "name code". It is written
                // to the active sheet and not to sv, so it reaches sv only when the two are the
                // same.
                OD_BB_DM_HYDMMX model1 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string DM_str = "";
                if (model1 != null)
                {
                    DM_str = model1.MC;
                    fpSpread1.ActiveSheet.Cells[8, 4].Text = DM_str + " " + model1.DM;
                }
                // A new report starts with the period start, period end and declaration date set
                // to now, which is what the date checks in Check_Data require.
                sv.Cells[5, 1].Text = DateTime.Now.ToString();
                sv.Cells[5, 4].Text = DateTime.Now.ToString();
                sv.Cells[6, 1].Text = DateTime.Now.ToString();
            }
            //界面是否可编辑
            if (sv.Cells[7, 1].Text == "法定源泉扣缴")
            {
                // After loading, 法定源泉扣缴 locks rows 46 to 53 of column 4 and clears them except row
                // 50, then unlocks rows 30 to 33 and 36 to 37. fpSpread1_Change has the same
                // block, and the two must be changed together.
                FpSOperater.LockBlock(sv, 46, 53, 4, 4);
                for (int i = 46; i <= 53; i++)
                {
                    if (i != 50)//主管税务机关
                    {
                        // The clearing runs after the stored rows were written, so saved values in
                        // the locked block are wiped from the sheet on every load.
                        sv.Cells[i, 4].Text = "";
                    }
                }
                FpSOperater.UnLockBlock(sv, 30, 33, 4, 4);
                FpSOperater.UnLockBlock(sv, 36, 37, 4, 4);
            }
            else if (sv.Cells[7, 1].Text == "指定扣缴")
            {
                // 指定扣缴 locks rows 30 to 43, clears them except rows 39 and 41, which keep their
                // values, and unlocks rows 46 to 47 and row 52.
                FpSOperater.LockBlock(sv, 30, 43, 4, 4);
                for (int i = 30; i <= 43; i++)
                {
                    if (i != 39 && i != 41)//企业名称和经济性质
                    {
                        sv.Cells[i, 4].Text = "";
                    }
                }
                FpSOperater.UnLockBlock(sv, 46, 47, 4, 4);
                FpSOperater.UnLockBlock(sv, 52, 52, 4, 4);
            }
        }
        #endregion

        #region 窗口事件
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SDS_KJQYSDS_Load(object sender, EventArgs e)
        {
            // The working day is set here, before Shown calls LoadOD_XMLFileInfo, which depends on
            // it.
            NowDayandXuanzheDay = OD_SB_Date.DayString;
            tsbFormula.Checked = true;
            // The info panel starts collapsed. The splitter sits at two thirds of the height using
            // integer division: a height of 414 gives 138 × 2 = 276.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            // Automatic column generation is off, so the grids show only the columns built for the
            // form.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            //反馈
            tsbFeedback.Visible = false;
            // One quick-fill form is created here and shown again each time, so its fields, kjywlx
            // and IsCloseflag included, carry over between openings.
            frmKSTXHtxx = new frmOD_SDS_KJQYSDSHTBAXX();

        }
        /// <summary>
        /// 窗口显示完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SDS_KJQYSDS_Shown(object sender, EventArgs e)
        {
            // The order matters: entries first, then sheets built from them, then bIsClickSheet
            // set so the handler call loads the active sheet's data and fill instructions.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The gate flag is set just before the call; the handler clears it again.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }
        #endregion

        #region KeyDown

        private void frmOD_SDS_KJQYSDS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same toggle as the full-screen button, so it also leaves full
            // screen.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region 工具栏菜单
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends the cell edit before validating, so the typed value is included. Check_Data
            // does the same thing again.
            fpSpread1.StopCellEditing();
            try
            {
                // Check_Data passes any sheet other than the report, so for those sheets only the
                // success message and the flag reset happen.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
                {
                    SaveOD_SDS_KJQYSDSBGB(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save that threw nothing. An exception
                // leaves the sheet marked as edited, which keeps declaring blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 扣缴用户基本信息查询
        /// </summary>
        /// <param name="kjnsrsbh">扣缴纳税人识别号</param>
        /// <returns>djxh 纳税人的账号</returns>
        private object JKDJXH(string kjnsrsbh)
        {
            //登记序号
            string djxh = "";
                //拼接按纳税人识别号查询登记序号的语句
                StringBuilder strSql = new StringBuilder();
                // The query selects djxh followed by seven empty columns. Single quotes in the ID
                // are doubled before being placed in the text, and a null ID becomes an empty
                // string.
                strSql.Append("select djxh,'','','','','','','' from hx_dj.dj_nsrxx where");
                strSql.Append(" nsrsbh='" + (kjnsrsbh ?? "").Replace("'", "''") + "' ");

                // The query text is compressed with SB_CompressStr and sent through FxSoap under
                // the named service id. Only res.Flag and res.Value are used.
                FxResult res = new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strSql.ToString()));
                if (res.Flag == true)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    // XmlResolver is set to null before parsing, so external resources named in
                    // the reply are not resolved.
                    xmldoc.InnerXml = res.Value;
                    // The first "aa" element's text is the result. XmlNodeList returns null for an
                    // index it does not have, so an empty reply or a failed Flag returns "".
                    XmlNodeList xnl = xmldoc.GetElementsByTagName("aa");
                    if (xnl[0] != null && xnl[0].ToString() != "")
                    {
                        djxh = xnl[0].InnerText;
                    }
                }
            // Returned as object holding a string; the save calls ToString on it.
            return djxh;
        }
        /// <summary>
        /// 保存所有报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Ends the edit in progress, then runs the loop that checks and saves every sheet.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// 清空重填
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Only the report sheet is reset. After ClearData, cells the helper leaves alone are
            // cleared, rows 39 and 41 get 0.1 and row 50 gets 0.25, and four cells in rows 22 to
            // 24 are unlocked.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
                {
                    FpSOperater.ClearData(fpSpread1.ActiveSheet);
                    sv.Cells[8, 4].Text = "";
                    sv.Cells[11, 4].Text = "";
                    sv.Cells[31, 4].Text = "";
                    sv.Cells[46, 4].Text = "";
                    sv.Cells[39, 4].Text = "0.1";
                    sv.Cells[41, 4].Text = "0.1";
                    sv.Cells[50, 4].Text = "0.25";
                    FpSOperater.UnLockBlock(sv, 22, 22, 5, 5);
                    FpSOperater.UnLockBlock(sv, 23, 23, 1, 1);
                    FpSOperater.UnLockBlock(sv, 23, 23, 4, 4);
                    FpSOperater.UnLockBlock(sv, 24, 24, 5, 5);
                    // Called with a null event argument, the Change handler only ends cell editing
                    // and does nothing else.
                    fpSpread1_Change(null, null);
                }

            }
        }
        /// <summary>
        /// 选择提取报表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet is still marked as edited. Saving a sheet or
            // running Save_SB_All clears the mark.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The current report list is handed to getXMLlist before the declare dialog opens,
            // which is given the tax category.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            frmOD_SB_Declare fd = new frmOD_SB_Declare();
            fd.EnumOD_SB_SZ = EnumOD_SB_SZLB.KJQYSDS;
            fd.ShowDialog();
        }
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result dialog modally. The Load handler hides this button.
            frmOD_SB_Result fsr = new frmOD_SB_Result();
            fsr.ShowDialog();
        }
        /// <summary>
        /// 导出表格部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
          
            // Each sheet is made active in turn before exporting, like Save_SB_All does. The
            // progress text takes its name from pubXMLFileLst[i], so entry i is assumed to belong
            // to sheet i.
            frmProgress p = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                p.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    p.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    p.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure while activating one sheet is only logged, and the export
                        // still runs for the rest.
                        Log.Error(ex);
                    }
                }
                p.Close();
            }
            catch (Exception ex)
            {
                p.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // The export runs after the loop, with the form title. Errors from the export are not
            // caught here.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        /// <summary>
        /// 选择报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The current list is kept aside and a fresh one is built for the dialog. OK replaces
            // the list with the dialog's result and rebuilds the sheets; Cancel puts the old list
            // back unchanged.
            string nowday = string.Empty;
            nowday = NowDayandXuanzheDay;
            List<OD_XMLFileInfoEx> pubXMLFileLstHelp = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(nowday);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.KJQYSDS;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> xmlLst = frm.pubXMLFileInfoLst;
                for (int j = 0; j < xmlLst.Count; j++)
                {
                    if (!xmlLst[j].IsVisible)
                    {
                        continue;
                    }

                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if ((pubXMLFileLst[i].OD_BB_BXX.BJC == xmlLst[j].OD_BB_BXX.BJC) && (pubXMLFileLst[j].IsVisible == false))
                        {
                            pubXMLFileLstHelp.Add(xmlLst[j]);
                            break;
                        }
                    }
                }
                //重新赋值
                pubXMLFileLst =xmlLst;
                // Passing false here, unlike the Shown call, rebuilds the sheets for the new list.
                // bIsClickSheet is then set so the next call reloads the active sheet.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The button toggles Checked itself. Changing Checked raises CheckedChanged, which
            // stores and applies the state, and the EditChange call then marks the sheet as edited
            // so the new flag gets saved.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        /// <summary>
        /// 填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the info panel's visibility are kept opposite, so
            // checking it shows the panel.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The button is passed in along with the form, so its appearance can change between
            // the two states.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 菜单状态改变

        #region 公式菜单
        /// <summary>
        /// 公式菜单状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //1保存当前状态
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1,
                (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            //2改变Sheet状态 
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1,
                (int)fpSpread1.ActiveSheet.Tag);
            //3改变锁定状态
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);
            // Red text marks formula checking as on, black as off.
            if (tsbFormula.Checked)
                tsbFormula.ForeColor = Color.Red;
            else
                tsbFormula.ForeColor = Color.Black;
        }
        #endregion
        #endregion

        #region Excel
        /// <summary>
        /// 下载模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
        }
        #endregion 
        /// <summary>
        /// 快速填写弹出框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbKSTX_Click(object sender, EventArgs e)
        {
            // Quick fill works only on the report sheet and needs a withholding type at (7,1). The
            // type is handed to the dialog before it opens.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {

                if (string.IsNullOrEmpty(sv.Cells[7,1].Text))
                {
                    MessageEx.ShowInfoMsg("请选择扣缴义务人类型");

                }
                else
                {
                    if (!string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                    {
                        frmKSTXHtxx.kjywlx = sv.Cells[7, 1].Text;
                        frmKSTXHtxx.ShowDialog();
                    }
                    // The sheet is filled only when the dialog ends with IsCloseflag equal to 2;
                    // any other value leaves the cells unchanged.
                    if (frmKSTXHtxx.IsCloseflag == 2)
                    {
                        KSTXExtact();
                    }
                }
            }
        }

        /// <summary>
        /// 表信息绑定完成后设置显示内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row is cast to OD_SB_SBReport, and the three display columns are filled
            // from it, since only OrderNo binds directly.
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport entity = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The name column shows BJC with BSM in brackets; BJC "A" and BSM "B" show as
                // "A(B)".
                this.dgvBXX.Rows[i].Cells[this.colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", entity.OD_BB_BXX.BJC, entity.OD_BB_BXX.BSM);
                if (entity.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                // A saved report shows √. An unsaved one shows × in red, so missing reports stand
                // out.
                if (entity.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }

        }



        #region 提取选定时间的基础数据

        /// <summary>
        /// 提取企业所得税按月（季）平均预缴计算表的数据
        /// </summary>
        private void tqsqsj()
        {
            // Runs only when the company's OD_SFTQSQSJ flag is Yes and the CA or security check on
            // this form's controls passes.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)EnumOD_SB_SFTQSQSJ.Yes)
            {
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls)) { return; } //验证
                string XZSSQ = "";      //选择的税所属期
                string SSRQ_Q = "";     //税所属期起
                string SSRQ_Z = "";     //税所属期止

                #region 获取当前税所属的起始日期
                // The period string follows MonthSeasonYear. Any other value leaves it empty.
                if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    XZSSQ = OD_SB_Date.MonthString;
                }
                else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    XZSSQ = OD_SB_Date.SeasonString;
                }
                else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    XZSSQ = OD_SB_Date.YearString;
                }
                #endregion

                if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)EnumOD_SB_SFTQSQSJ.Yes)
                {
                    //报表类型,查询基础数据XML需要
                    string bbbm = BLLInstance.CreateOD_BB_BXX().GetModel((int)EnumOD_SB_BBLX.SD_SDS_HD).SZ;

                    #region 税所属期起止日期(所选月份的首日和末日)
                    // For month and season the range is the first and last day of the month in
                    // OD_SB_Date.MonthDate. For a 30-day month, AddMonths(1).AddDays(-1) gives day
                    // 30. A year period leaves both dates empty.
                    if (this.MonthSeasonYear == EnumMonthSeasonYear.Month || this.MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        DateTime firstDay = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1);
                        SSRQ_Q = firstDay.ToString("yyyy-MM-dd");
                        SSRQ_Z = firstDay.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    #endregion

                    #region 查询本期基础数据
                    //请求服务器
                    List<JDataBody> clientList = new List<JDataBody>();       //请求参数

                    //读取xml中的地址
                    XmlDocument docwlpz = new XmlDocument();
                    docwlpz.XmlResolver = null;
                    // The server path is the text of the child at index 18 of the first SB_wlpzxx
                    // element in wlpz.XML. It is joined to ExtractIP and ExtractPort to form the
                    // request URI.
                    docwlpz.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\wlpz.XML"));
                    string strUri = "http://" + OD_SB_Method.ExtractIP + ":" + OD_SB_Method.ExtractPort + docwlpz.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText; //调用方法 

                    //纳税人识别号
                    string strClientStaticKey = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    // The request carries the taxpayer ID, the SZ of the SD_SDS_HD definition and
                    // the two dates.
                    clientList = new OD_SB_Declare().GetExtractFromServerParam(strClientStaticKey, bbbm, SSRQ_Q, SSRQ_Z);
                    JResult jr = new JTransmit(strUri).PostData(clientList);

                    // The reply's flag text decides the outcome: "0" is data, "1" is no data and
                    // "2" is failure. Any other value shows nothing.
                    if (jr.Flag == EnumJFlag.Ok)
                    {
                        docwlpz.LoadXml(jr.Value);
                        string flag = docwlpz.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        if (flag == "0")    // 成功获取数据
                        {
                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            #region 成功提取到数据(将内容存入XML文件中，存储在SQSJ文件夹下)
                            // The sqsj element's text is itself XML and is parsed into the same
                            // document, replacing the reply.
                            docwlpz.LoadXml(docwlpz.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            #region 存储xml
                            if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\OnlineDeclare\SQSJ"))           //创建SQSJ文件夹
                            {
                                Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\OnlineDeclare\SQSJ");
                            }

                            // The file is written only for a month period, named after the
                            // taxpayer ID with "_SD_HD.xml". The SQSJ folder is created first when
                            // it is missing.
                            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
                            {
                                docwlpz.Save(System.Windows.Forms.Application.StartupPath + @"\OnlineDeclare\SQSJ\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                            }
                            #endregion
                            //反写到界面
                            LoadsdsHDSQSJXml();
                            #endregion
                        }
                        else if (flag == "1")   //本期无授权数据
                        {
                            MessageEx.ShowWarnMsg("基础数据不存在！");
                        }
                        else if (flag == "2")   //提取失败
                        {
                            MessageEx.ShowErrorMsg("提取基础数据失败！");
                        }
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
                    }
                    #endregion
                }
                else { return; }
            }
            else { return; }
        }
        /// <summary>
        /// 将提取到的基础数据反写到表格中
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            // Reads the file named by Report_CRC_Control_Name.sdssqsj, if it exists, and fills
            // (19,4) only when the active sheet is the SD_SDS_HD report.
            XmlDocument xmlstr = new XmlDocument();
            xmlstr.XmlResolver = null;
            string filePath = System.Windows.Forms.Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.sdssqsj;
            if (File.Exists(filePath))
            {
                xmlstr.Load(filePath);
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.SD_SDS_HD)
                {
                    // The value is the yjje attribute of the first child of the document's second
                    // top-level node; a missing node or attribute throws.
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = xmlstr.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }
        /// <summary>
        /// 从数据表中获取中华人民共和国扣缴企业所得税报告表的基础数据
        /// </summary>
        private void LoadkjqysdsSQSJDb()
        {
            var sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {

            }

        }
        #endregion
        #region 与保存的有关内容
        /// <summary>
        /// 判断是否已修改数据
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports whether any sheet in the list is still marked as edited, the same test
            // tsbDeclare_Click uses.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        /// <summary>
        /// Model编辑值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any editor change marks the active sheet as edited. Only a successful save clears
            // the mark again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
        }
        #endregion
        #region 变灰变白
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Runs for real cell changes and for direct calls. With a null event argument only
            // this line does anything, and any exception below is logged without a message.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {
                try
                {
                    if (e != null)
                    {
                        // Entering a start date at (5,1) copies it into the period end and reloads
                        // the report stored for that day.
                        if (e.Row == 5 && e.Column == 1)
                        {
                            sv.Cells[5, 4].Text = sv.Cells[5, 1].Text;
                            if (!String.IsNullOrEmpty(sv.Cells[5, 1].Text.Trim()))
                            {
                                DateTime ksrQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text));
                                DateTime jrrQ = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                                if (ksrQ != jrrQ)
                                {
                                    // The working day becomes the first 10 characters of the
                                    // converted value's ToString, so the key depends on the date
                                    // text format in use. It is changed before the lookup, even
                                    // when the lookup finds nothing.
                                    NowDayandXuanzheDay = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[5, 1].Text).ToString().Substring(0, 10);
                                    string nowday = NowDayandXuanzheDay;
                                    NowDayandXuanzheDay = nowday;
                                    // With no stored header for that day, a warning is shown and
                                    // the sheet keeps its current contents.
                                    OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSBGB, nowday);
                                    if (bsy == null)
                                    {
                                        MessageEx.ShowWarnMsg("没有查询到该税期的数据");
                                        return;
                                    }
                                    //退出其他税种的编辑状态
                                    fpSpread1.StopCellEditing();

                                    //清空以前数据
                                    FpSOperater.ClearData(fpSpread1.ActiveSheet);
                                    sv.Cells[8, 4].Text = "";
                                    sv.Cells[11, 4].Text = "";
                                    sv.Cells[31, 4].Text = "";
                                    sv.Cells[46, 4].Text = "";
                                    
                                        
                                    //判断是否申报数据     
                                    if (bsy != null)
                                    {
                                        Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
                                    }
                                }
                                
                                else
                                {
                                    // For today the key is ToShortDateString. After any reload the
                                    // three date cells are reset to now, because the stored dates
                                    // would otherwise fail the save's today checks.
                                    string today = DateTime.Now.ToShortDateString();
                                    NowDayandXuanzheDay = today;
                                    OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSBGB, today);
                                    if (bsy != null)
                                    {
                                        //退出其他税种的编辑状态
                                        fpSpread1.StopCellEditing();

                                        //清空以前数据
                                        FpSOperater.ClearData(fpSpread1.ActiveSheet);
                                        sv.Cells[8, 4].Text = "";
                                        sv.Cells[11, 4].Text = "";
                                        sv.Cells[31, 4].Text = "";
                                        sv.Cells[46, 4].Text = "";
                                        //若存在对象则读取数据
                                     
                                            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
                                        
                                        sv.Cells[5, 1].Value = DateTime.Now;
                                        sv.Cells[5, 4].Value = DateTime.Now;
                                        sv.Cells[6, 1].Value = DateTime.Now;
                                    }
                                    else
                                    {//不存在就只读取时值
                                        sv.Cells[5, 1].Value = DateTime.Now;
                                        sv.Cells[5, 4].Value = DateTime.Now;
                                        sv.Cells[6, 1].Value = DateTime.Now;
                                    }
    
                                }
                                
                            }

                        }
                        
                    }
                    if (e != null)
                    {
                        // Every real change hands the current withholding type to the quick-fill
                        // form, so it matches the cell when the dialog is next shown.
                        if (!String.IsNullOrEmpty(sv.Cells[7, 1].Text))
                        {
                            frmKSTXHtxx.kjywlx = sv.Cells[7, 1].Text;
                        }
                        if (e.Row == 7 && e.Column == 1)
                        {
                            // Choosing a type limits (8,1) to a fixed, non-editable list and
                            // selects a default: two entries for 法定源泉扣缴 and one for 指定扣缴.
                            if (sv.Cells[7, 1].Text.Trim() == "法定源泉扣缴")
                            {
                                List<string> treelist = new List<string>();
                                treelist.Add("253 （港澳台商）缴纳预提所得税的企业");
                                treelist.Add("353 缴纳预提所得税的企业");
                                if (treelist.Count == 0)
                                    return;

                                // ItemData and Items are the same array, so the stored item data
                                // equals the shown text.
                                ComboBoxCellType CBCT = new ComboBoxCellType();
                                CBCT.ItemData = treelist.ToArray();
                                CBCT.Items = treelist.ToArray();
                                CBCT.Editable = false;
                                sv.Cells[8, 1].CellType = CBCT;
                                sv.Cells[8, 1].Text = "253 （港澳台商）缴纳预提所得税的企业";
                            }
                            else if (sv.Cells[7, 1].Text.Trim() == "指定扣缴")
                            {
                                List<string> treelist = new List<string>();
                                treelist.Add("353 缴纳预提所得税的企业");
                                if (treelist.Count == 0)
                                    return;

                                ComboBoxCellType CBCT = new ComboBoxCellType();
                                CBCT.ItemData = treelist.ToArray();
                                CBCT.Items = treelist.ToArray();
                                CBCT.Editable = false;
                                sv.Cells[8, 1].CellType = CBCT;
                                sv.Cells[8, 1].Text = "353 缴纳预提所得税的企业";
                            }
                            else if (string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                            {

                            }
                            //界面是否可编辑
                            if (sv.Cells[7, 1].Text == "法定源泉扣缴")
                            {
                                // Same lock and clear rules as at the end of
                                // LoadOD_SDS_KJQYSDSBGB, applied as soon as the type changes.
                                FpSOperater.LockBlock(sv, 46, 53, 4, 4);
                                for (int i = 46; i <= 53; i++)
                                {
                                    if (i != 50)//主管税务机关
                                    {
                                        sv.Cells[i, 4].Text = "";
                                    }
                                }
                                FpSOperater.UnLockBlock(sv, 30, 33, 4, 4);
                                FpSOperater.UnLockBlock(sv, 36, 37, 4, 4);
                            }
                            else if (sv.Cells[7, 1].Text == "指定扣缴")
                            {
                                FpSOperater.LockBlock(sv, 30, 43, 4, 4);
                                for (int i = 30; i <= 43; i++)
                                {
                                    if (i != 39 && i != 41)//企业名称和经济性质
                                    {
                                        sv.Cells[i, 4].Text = "";
                                    }
                                }
                                FpSOperater.UnLockBlock(sv, 46, 47, 4, 4);
                                FpSOperater.UnLockBlock(sv, 52, 52, 4, 4);
                            }
                        }
                        // Choosing a non-empty type opens the quick-fill dialog at once. SBFS is
                        // given to it only after it closes, so this opening sees the previous
                        // value.
                        if (e.Row == 7 && e.Column == 1 && !String.IsNullOrEmpty(sv.Cells[7, 1].Text))
                        {
                            frmKSTXHtxx.ShowDialog();
                            frmKSTXHtxx.SBFS = SBFS;
                            if (frmKSTXHtxx.IsCloseflag == 2)
                            {
                                KSTXExtact();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // All errors in this handler are logged and otherwise ignored, including the
                    // exception Load_SB_Data throws.
                    Log.Error("扣缴企业所得税：", ex);
                }

            }
        }
        /// <summary>
        /// 弹出框方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on the report sheet open pickers that write back into the clicked cell:
            // (18,1) country, (24,1) and (31,4) currency, (8,4) and (11,4) industry.
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {

                if (e != null)
                {
                    if (e.Row == 18 && e.Column == 1)
                    {
                        frmOD_BB_DM_Country OD_BB_DM_Country = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                        OD_BB_DM_Country.Owner = this;
                        OD_BB_DM_Country.ShowDialog();
                    }
                    // && binds tighter than ||, so each test is a pair of exact row and column
                    // matches.
                    if (e.Row == 24 && e.Column == 1 || e.Row == 31 && e.Column == 4)
                    {
                        frmOD_BB_DM_HBDM OD_BB_DM_HBDM = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                        OD_BB_DM_HBDM.Owner = this;
                        OD_BB_DM_HBDM.ShowDialog();
                    }
                    if (e.Row == 8 && e.Column == 4 || e.Row == 11 && e.Column == 4)
                    {
                        frmOD_BB_DM_HYDM OD_BB_DM_HYDM = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                        // The industry picker gets hydmCD "4" before it is shown, for both
                        // industry cells.
                        OD_BB_DM_HYDM.hydmCD = "4";
                        OD_BB_DM_HYDM.Owner = this;
                        OD_BB_DM_HYDM.ShowDialog();
                    }
                }

            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs only while bIsClickSheet is true. The flag is cleared below, and only Shown and
            // tsbSelect_Click set it, so other calls return at once.
            if ((fpSpread1.ActiveSheet == null)|| !bIsClickSheet)
            { return; }
            //部分报表不能提取数据
            if ((int)fpSpread1.ActiveSheet.Tag == 580 || (int)fpSpread1.ActiveSheet.Tag == 160)
            {
                // Two tag values hide the extract and row buttons; every other tag shows them.
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The flag is cleared before loading, so a sheet change raised while loading does not
            // start a second load.
            bIsClickSheet = false;
            // The active sheet is prepared first, then its data is loaded and its fill
            // instructions are shown in the info panel.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //读取数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);           
            //填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
        }
        /// <summary>
        /// 重新表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
        }


        #region  快速抽出对应的保存方法

        /// <summary>
        /// 提取后要保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_ZDTXSaveAndDeclare(object sender, EventArgsMethod e)
        {
            // Only ends cell editing. Nothing is saved here.
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 直接提取后要保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_ZDTXSaveAndDeclareDZ(object sender, EventArgs e)
        {
            // Only ends cell editing, like the handler above.
            fpSpread1.StopCellEditing();
        }


        /// <summary>
        /// 提取出合同信息
        /// </summary>
        private void KSTXExtact()
        {
            // Copies the quick-fill record into the withheld-taxpayer and contract cells of the
            // report sheet. A null record changes nothing.
            SheetView sv = fpSpread1.ActiveSheet;
            KSTXHtxx = frmKSTXHtxx.KSTXHtxx;
            if ((int)sv.Tag == (int)EnumOD_SB_BBLX.KJQYSDSBGB)
            {
                if (KSTXHtxx != null)
                {
                    sv.Cells[16, 1].Text = KSTXHtxx.FJMZZNSSBH;
                    sv.Cells[18, 1].Text = KSTXHtxx.NSRZQJMGDQMC;
                    sv.Cells[17, 5].Text = KSTXHtxx.NSRZWMC;
                    sv.Cells[18, 5].Text = KSTXHtxx.NSRYWMC;
                    sv.Cells[19, 2].Text = KSTXHtxx.JMGNSRZWMC;
                    sv.Cells[20, 2].Text = KSTXHtxx.JMGNSRYWMC;
                    sv.Cells[19, 5].Text = KSTXHtxx.NSRZQJMGZWDZ;
                    sv.Cells[20, 5].Text = KSTXHtxx.NSRZQJMGYWDZ;
                    sv.Cells[22, 1].Text = KSTXHtxx.HTMC;
                    sv.Cells[22, 3].Text = KSTXHtxx.HTBH;
                    sv.Cells[22, 5].Text = KSTXHtxx.HTDJBH;
                    // Contract dates are written with their default ToString, the same form the
                    // load path uses.
                    sv.Cells[23, 1].Text = KSTXHtxx.HTZXQSSJ.ToString();
                    // When BY1 is null or empty, the new blank model is kept and its HBMC is
                    // written as it is. A lookup that returns null clears the currency cell.
                    OD_BB_DM_HBDM hbdm = new OD_BB_DM_HBDM();
                    if (KSTXHtxx.BY1 != null)
                    {
                        if (!String.IsNullOrEmpty(KSTXHtxx.BY1.ToString()))
                        {
                            hbdm = BLLInstance.CreateOD_BB_DM_HBDM().GetModelDM(KSTXHtxx.BY1.ToString());
                        }
                    }
                    if (hbdm != null)
                    {
                        sv.Cells[24, 1].Text = hbdm.HBMC;
                    }
                    else
                        sv.Cells[24, 1].Text = "";
                    sv.Cells[23, 4].Text = KSTXHtxx.HTZXZZSJ.ToString();
                    sv.Cells[24, 5].Text = KSTXHtxx.HTZJE.ToString();
                }
            }
        }
        /// <summary>
        /// 保存合同备案信息
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SDS_KJQYSDSHTBAXXByXML(SheetView sv)
        {
            // Uses the same find-or-add-then-re-read header steps as the report save, but for the
            // contract filing type.
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;

            string nowDay = OD_SB_Date.DayString;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSHTBAJ, nowDay);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_BBLX.KJQYSDSHTBAJ,
                    SSSQ = nowDay,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BBLX.KJQYSDSHTBAJ, nowDay);
            }

            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SDS_KJQYSDSHTBAXX2> ls = new List<OD_SDS_KJQYSDSHTBAXX2>();
                // The row count comes from the active sheet's marker row, and the rows are read
                // from sv starting at row 4. With RowCount 10 and index 2 that is 6 rows, rows 4
                // to 9; a non-contract active sheet gives index 0 and RowCount−2 rows.
                var index = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();
                var detailRows = sv.RowCount - index - 2;
                for (int i = 1; i <= detailRows; i++)
                {
                    var model = new OD_SDS_KJQYSDSHTBAXX2();
                    model.BXH = bsy.BXH;
                    model.LC = i;
                    // XZ1 is set only when column 0 has a value; otherwise the model keeps its
                    // default.
                    if ((sv.Cells[i + 3, 0].Value) != null)
                    {
                        model.XZ1 = ((sv.Cells[i + 3, 0].Value).ToString());
                    }
                    model.KJYWLX = sv.Cells[i + 3, 1].Text.Trim();
                    model.FJMZZNSSBH = sv.Cells[i + 3, 2].Text.Trim();
                    
                    // The country is stored as text plus looked-up code, the same form the report
                    // save uses.
                    model.NSRZQJMGDQMC = sv.Cells[i + 3, 3].Text.Trim()+" "+BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 3, 3].Text).gjdm;
                    model.NSRZWMC = sv.Cells[i + 3, 4].Text.Trim();
                    model.NSRYWMC = sv.Cells[i + 3, 5].Text.Trim();
                    model.JMGNSRZWMC = sv.Cells[i + 3, 6].Text.Trim();
                    model.JMGNSRYWMC = sv.Cells[i + 3, 7].Text.Trim();
                    model.NSRZQJMGZWDZ = sv.Cells[i + 3, 8].Text.Trim();
                    model.NSRZQJMGYWDZ = sv.Cells[i + 3, 9].Text.Trim();
                    model.HTMC = sv.Cells[i + 3, 10].Text.Trim();
                    model.HTBH = sv.Cells[i + 3, 11].Text.Trim();
                    model.HTDJBH = sv.Cells[i + 3, 12].Text.Trim();
                    model.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 13].Text.Trim());
                    model.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 14].Text.Trim());
                    model.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text.Trim());
                    model.ZFSDXM = sv.Cells[i + 3, 16].Text.Trim();
                    ls.Add(model);
                }
                // All contract rows for this BXH are replaced with the rows just read.
                BLLInstance.CreateOD_SDS_KJQYSDSHTBAXX2().DeleteAddTran(bsy.BXH, ls);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-扣缴企业所得税合同备案信息-提取基础数据时保存数据");
            }
        }


        #endregion

        /// <summary>
        /// 使表格中的某些区域背景颜色变灰并是它不可操作
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Both upper bounds are exclusive: LockCell(sv, 2, 4, 1, 3) locks rows 2 and 3 in
            // columns 1 and 2. The gray background marks the cells as read-only.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }


        /// <summary>
        /// 模拟单元格改变事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Lets other code run the change logic for one cell as if the user had edited it. The
            // handler reads only Row and Column from the argument.
            ChangeEventArgs chs = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, chs);  //模拟事件发生，并调用处理程序  
        }


        private string IFCZ(int bdh)
        {
            // Returns "Y" when any entry with this BDH is visible and "N" otherwise, including
            // when no entry has that BDH.
            string ifhave = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        ifhave = "Y";
                    }
                }
            }
            return ifhave;
        }



        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to two places. Decimal rounding here is to even,
            // so 2.345 gives "2.34" and 2.355 gives "2.36".
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }



        /// <summary>
        /// 比较时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            // True unless both texts are present and the start converts to a later time than the
            // end. Missing values and conversion errors also return true.
            try
            {
                bool flag = true;
                if (!String.IsNullOrEmpty(kssj) && !String.IsNullOrEmpty(jssj))
                {
                    DateTime ksrQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime jrrQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (ksrQ > jrrQ)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else if (String.IsNullOrEmpty(kssj) && String.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                else if (String.IsNullOrEmpty(kssj) && !String.IsNullOrEmpty(jssj))
                {
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }
        #endregion


    }

}
