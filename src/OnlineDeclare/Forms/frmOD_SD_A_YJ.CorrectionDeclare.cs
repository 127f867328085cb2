/*
 * Validates and submits a correction of an income-tax prepayment declaration when the correction
 * button on this form is clicked. The handler runs a fixed chain of gates, and each failing gate
 * shows a warning and stops. The gates cover unsaved edits, the saved main table, small-enterprise
 * rules against the A201030 relief table, the consolidated-filing setting, which auxiliary reports
 * must or must not be selected, and the CheckBNGX/CheckBJGS results. Only then does it check the
 * local declaration state and the period, query the tax service for the existing declaration, and
 * submit the rebuilt payload. On success it records the status, refreshes the declaration list and
 * locks the spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Linq;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.DBUtility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 无跨地
    /// </summary>
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// The checks run in order from cheap local ones (unsaved edits, saved tables) to service
        /// calls, so a failing local rule never reaches the network. Every failing check ends the
        /// handler with a warning, and nothing is rolled back because nothing has been written yet.
        /// </summary>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            // Declaring with pending edits would submit the last saved data rather than what is on
            // screen, so any unsaved cell blocks the whole flow.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                string strSBMC = "所得税";
                // The taxpayer identifier is the key for every saved-report lookup below, together
                // with the report id and the period.
                string strDJXH = PublicInfo.Sys_Comp.NSRSBH;

                string pubBSQX = pubSQ;
                OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
                // A null model means the report with that id has not been saved for this period.
                // Id 516 is treated as the main table, and 519 is the table the warnings name
                // A201030.
                OD_BB_BSY ModelZB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(strDJXH, 516, pubBSQX);
                OD_BB_BSY ModelZK_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(strDJXH, 519, pubBSQX);
                List<OD_SD_YJA_ZB_YJNSSBB> list = null;
                if (ModelZB_BSY == null)
                {
                    MessageEx.ShowWarnMsg("请填写主表！"); return;
                }
                else
                {
                    // The main table's rows are loaded by the BXH of its saved header record. An
                    // empty result is treated the same as a missing header.
                    list = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + ModelZB_BSY.BXH);

                    if (list.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！"); return;
                    }
                    if (list.Count > 0)
                    {
                        // Row LC 1 carries the header-style fields (enterprise type, staff and
                        // asset figures, flags), and row LC 9 carries the cumulative amount the
                        // thresholds are measured against. An enterprise type of 2 is exempt from
                        // the small-enterprise rules below.
                        int intQYLX = Convert.ToInt32(list.Find(o => o.LC == 1).QYLX);
                        if (intQYLX != 2)
                        {
                            if (this.pubMonthSeasonYear == EnumMonthSeasonYear.Month || this.pubMonthSeasonYear == EnumMonthSeasonYear.Season)
                            {
                                // This first pass only checks that the relief table was selected
                                // and saved when the amount falls in a qualifying band. The value
                                // checks on its rows come later, once both saved records exist.
                                decimal decLJJE = Convert.ToDecimal(list.Find(o => o.LC == 9).BNLJJE);

                                decimal decCYNSRS = Convert.ToDecimal(list.Find(o => o.LC == 1).Jccyrs);
                                decimal decMYNSRS = Convert.ToDecimal(list.Find(o => o.LC == 1).Jmcyrs);
                                decimal decZCZE = Convert.ToDecimal(list.Find(o => o.LC == 1).Jczcze);
                                decimal decMZCZE = Convert.ToDecimal(list.Find(o => o.LC == 1).Jmzcze);

                                // Both measures are plain averages of the start and end figures.
                                // For example, 100 and 200 staff give SS = 150, and 4000 and 7000
                                // in assets give SZ = 5500, which fails the SZ <= 5000 test.
                                decimal SS = (decCYNSRS + decMYNSRS) / 2;
                                decimal SZ = (decZCZE + decMZCZE) / 2;

                                if (Convert.ToInt32(intQYLX) != 2)
                                {
                                    if (SS <= 300 && SZ <= 5000)//符合
                                    {
                                        if (decLJJE <= 0)//符合
                                        {
                                        }
                                        else if (decLJJE != 0.01M && decLJJE != 0.02M && decLJJE > 0 && decLJJE <= 1000000)
                                        {
                                            if (IFCZ(519) == "N")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return;
                                            }
                                            if (ModelZK_BSY == null)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return;
                                            }
                                        }
                                        else if (decLJJE > 1000000 && decLJJE <= 3000000)
                                        {
                                            if (IFCZ(519) == "N")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return;
                                            }
                                            if (ModelZK_BSY == null)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！"); return;
                                            }
                                        }
                                        else//不符合
                                        {
                                        }
                                    }
                                    else//不符合
                                    {
                                    }

                                }
                            }
                        }
                    }

                    // The value-level rules need rows from both tables, so they run only when the
                    // main table and the relief table headers are both saved.
                    if (ModelZB_BSY != null && ModelZK_BSY != null)
                    {
                        // Relief-table rows are loaded the same way, by the BXH of the 519 header.
                        // Rows LC 1, 2 and 30 are read individually below.
                        var list1 = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + ModelZK_BSY.BXH);
                        int intQYLX = Convert.ToInt32(list.Find(o => o.LC == 1).QYLX);
                        decimal decLJJE = Convert.ToDecimal(list.Find(o => o.LC == 9).BNLJJE);

                        decimal decCYNSRS = Convert.ToDecimal(list.Find(o => o.LC == 1).Jccyrs);
                        decimal decMYNSRS = Convert.ToDecimal(list.Find(o => o.LC == 1).Jmcyrs);
                        decimal decZCZE = Convert.ToDecimal(list.Find(o => o.LC == 1).Jczcze);
                        decimal decMZCZE = Convert.ToDecimal(list.Find(o => o.LC == 1).Jmzcze);

                        decimal SS = (decCYNSRS + decMYNSRS) / 2;
                        decimal SZ = (decZCZE + decMZCZE) / 2;

                        decimal decONE = Convert.ToDecimal(list1.Find(o => o.LC == 1).BNLJJE);
                        decimal decTWO = Convert.ToDecimal(list1.Find(o => o.LC == 2).BNLJJE);
                        decimal decTHRTY = Convert.ToDecimal(list1.Find(o => o.LC == 30).BNLJJE);

                        int? intXXWLQY = list.Find(o => o.LC == 1).XXWLQY;
                        int? intGXJSQY = list.Find(o => o.LC == 1).GXJSQY;


                        // pdQT ends as 0 or 1. The loop stops at the first row from LC 2 to 29
                        // with a positive amount, so it records only whether any other relief line
                        // is used.
                        int pdQT = 0;

                        for (int i = 2; i <= 29; i++)
                        {
                            decimal decQT = Convert.ToDecimal(list1.Find(o => o.LC == i).BNLJJE);
                            if (decQT > 0)
                            {
                                pdQT = pdQT + 1; break;
                            }
                        }


                        if (Convert.ToInt32(intQYLX) != 2)
                        {
                            if (this.pubMonthSeasonYear == EnumMonthSeasonYear.Month || this.pubMonthSeasonYear == EnumMonthSeasonYear.Season)
                            {
                                if (Convert.ToInt32(intQYLX) != 2)
                                {
                                    if (SS <= 300 && SZ <= 5000)//符合
                                    {
                                        // A zero or negative amount still counts as qualifying. In
                                        // that case row 30 of the relief table must be exactly
                                        // zero.
                                        if (decLJJE <= 0)//符合
                                        {
                                            if (intXXWLQY != null && intXXWLQY.ToString() == "1")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，主表是否小微必须选是！"); return;
                                            }

                                            if (decTHRTY != 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，主表第9行小于等于0时，A201030“减免所得税优惠明细表”第30行必须等于0.00！"); return;
                                            }
                                        }
                                        else if (decLJJE != 0.01M && decLJJE != 0.02M && decLJJE > 0 && decLJJE <= 1000000)
                                        {
                                            if (decLJJE > 0)
                                            {
                                                // When no other relief line is used, row 1 must
                                                // equal 20% of the amount, rounded half away from
                                                // zero to cents. For example, 800,000 requires
                                                // 160,000.00 and 333.335 requires 66.67.
                                                if (decONE != Math.Round(decLJJE * 0.2M, 2, MidpointRounding.AwayFromZero) && pdQT == 0)
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，主表第9行乘以0.2必须等于A201030“减免所得税优惠明细表”第1行！"); return;
                                                }
                                                if (intXXWLQY != null && intXXWLQY.ToString() == "1")
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，主表是否小微必须选是！"); return;
                                                }
                                                if (decTHRTY < 0)
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第30行必须大于等于0.00！"); return;
                                                }
                                                // These two checks make row 1 and rows 2 to 29
                                                // mutually exclusive. A positive value in rows 2 to
                                                // 29 forces row 1 to zero, and a positive row 1 is
                                                // rejected if any of those rows is positive.
                                                if (pdQT > 0 && decONE != 0)
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第2至29行有大于0的数据时，第1行必须等于0.00！"); return;
                                                }
                                                if (decONE > 0 && pdQT != 0)
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第1行大于0.00时，第2至29行必须都等于0.00！"); return;
                                                }
                                            }
                                        }
                                        else if (decLJJE > 1000000 && decLJJE <= 3000000)
                                        {
                                            // In the upper band, row 1 must be 200,000 plus 15% of
                                            // the excess over 1,000,000. For example, 2,000,000
                                            // gives 200,000 + 150,000 = 350,000.00.
                                            if (decONE != Math.Round(200000 + (decLJJE - 1000000) * 0.15M, 2, MidpointRounding.AwayFromZero) && pdQT == 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，100万乘以20%+（主表第9行-100万）乘以15%必须等于A201030“减免所得税优惠明细表”第1行！"); return;
                                            }
                                            if (intXXWLQY != null && intXXWLQY.ToString() == "1")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，主表是否小微必须选是！"); return;
                                            }
                                            if (decTHRTY < 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第30行必须大于等于0.00！"); return;
                                            }
                                            if (pdQT > 0 && decONE != 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第2至29行有大于0的数据时，第1行必须等于0.00！"); return;
                                            }
                                            if (decONE > 0 && pdQT != 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第1行大于0.00时，第2至29行必须都等于0.00！"); return;
                                            }
                                        }
                                        else//不符合
                                        {
                                            // Amounts above 3,000,000, and the excluded 0.01 and
                                            // 0.02 values, land here. For those, the main table's
                                            // small-enterprise flag must not be 0.
                                            if (intXXWLQY != null && intXXWLQY.ToString() == "0")
                                            {
                                                MessageEx.ShowWarnMsg("您不符合小微企业条件，主表是否小微必须选否！"); return;
                                            }
                                        }
                                    }
                                    else//不符合
                                    {
                                    }

                                }
                            }
                            // This check sits outside the period test, so it applies to every
                            // non-type-2 enterprise whether it files monthly, quarterly or
                            // otherwise. A flag value of 1 requires relief row 2 to be zero.
                            if (intGXJSQY != null && intGXJSQY.ToString() == "1")
                            {
                                if (decTWO != 0)
                                {
                                    MessageEx.ShowWarnMsg("主表高新技术企业选否，A201030“减免所得税优惠明细表”第2行必须等于0.00！"); return;
                                }
                            }
                        }

                        // Type-2 enterprises skip all small-enterprise arithmetic. Only the flag
                        // consistency check is applied to them.
                        if (intQYLX == 2)
                        {
                            if (intXXWLQY != null && intXXWLQY.ToString() == "0")
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，主表是否小微必须选否！"); return;
                            }
                        }
                    }
                }
                OD_SB_Config sb_Config = new OD_SB_Config();
                string strQYLX = sb_Config.GetValue(EnumOD_SB_Config.SB_HJJYQYLX);//1是跨地汇缴模式(总机构先预缴再汇缴,根据总机构id判断)
                if (!String.IsNullOrEmpty(strQYLX) && strQYLX == "1")
                {
                    // Under the consolidated-filing mode, report 520 must be selected before the
                    // flow can continue.
                    if (IFCZ(520) == "N")
                    {
                        MessageEx.ShowWarnMsg("主表企业类型为“跨地区经营汇总纳税企业总机构”时必须填写“分支机构分配表”，请填写！"); return;
                    }
                }


                // list is non-null here because every path that left it null has already returned.
                // All selection problems for the enterprise type and prepayment method are
                // gathered into one message. The closing hint text is appended unconditionally,
                // but the message is shown only when errCount is non-zero.
                if (list.Count > 0)
                {
                    int? QYLX = list.Find(o => o.LC == 1).QYLX;
                    int? YJFS = list.Find(o => o.LC == 1).YJFS;
                    StringBuilder str = new StringBuilder();
                    int errCount = 0;

                    if (QYLX != null && YJFS != null)
                    {
                        // Enterprise types other than 0 and 2, and prepayment methods other than
                        // 0, 1 and 2, add no requirements. Both fields must also be non-null for
                        // any of these checks to run.
                        if (Convert.ToInt32(QYLX) == 0)
                        {
                            str.Append("企业类型为一般企业，");
                            if (Convert.ToInt32(YJFS) == 0)
                            {
                                str.Append("预缴方式为“按照实际利润额预缴；");
                                // Method 0 requires reports 517, 518 and 519 to all be selected.
                                // IFCZ returning "N" is counted as missing.
                                if (IFCZ(517) == "N")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）必须申报，");
                                }
                                if (IFCZ(518) == "N")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《固定资产加速折旧(扣除)优惠明细表》（A201020）必须申报，");
                                }
                                if (IFCZ(519) == "N")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《减免所得税优惠明细表》（A201030）必须申报，请选择并填写");
                                }
                                str.Append("请您在左上方“选择报表”中勾选并进行“确定”");
                            }
                            if (Convert.ToInt32(YJFS) == 1)
                            {
                                str.Append("预缴方式为“按照上一纳税年度应纳税所得额平均额预缴；");
                                // Method 1 requires 519 and forbids 517. Method 2 forbids both 517
                                // and 519.
                                if (IFCZ(517) == "Y")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                                }
                                if (IFCZ(519) == "N")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《减免所得税优惠明细表》（A201030）必须申报，请选择并填写");
                                }
                                str.Append("请您在左上方“选择报表”中勾选并进行“确定”");
                            }
                            if (Convert.ToInt32(YJFS) == 2)
                            {
                                str.Append("预缴方式为“按照税务机关确定的其他方法预缴；");
                                if (IFCZ(517) == "Y")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                                }
                                if (IFCZ(519) == "Y")
                                {
                                    errCount = errCount + 1;
                                    str.Append("《减免所得税优惠明细表》（A201030）不必申报，请取消选择报表");
                                }
                                str.Append("请您在左上方“选择报表”中勾选并进行“确定”");
                            }
                        }
                        // Type 2 must have none of 517, 519 or 520 selected. This mirrors the rule
                        // above that requires 520 only in the consolidated-filing mode.
                        if (Convert.ToInt32(QYLX) == 2)
                        {
                            str.Append("企业类型为跨地区经营汇总纳税企业分支机构，");
                            if (IFCZ(517) == "Y")
                            {
                                errCount = errCount + 1;
                                str.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                            }
                            if (IFCZ(519) == "Y")
                            {
                                errCount = errCount + 1;
                                str.Append("《减免所得税优惠明细表》（A201030）不必申报，请取消选择报表");
                            }
                            //新增表单编号有效性判断
                            if (IFCZ(520) == "Y")
                            {
                                errCount = errCount + 1;
                                str.Append("《所得税汇总纳税分支机构分配表》（A202000）不必申报，请取消选择报表");
                            }
                            str.Append("请您在左上方“选择报表”中取消勾选并进行“确定”");
                        }
                    }
                    if (errCount != 0)
                    {
                        MessageEx.ShowWarnMsg(str.ToString()); return;
                    }
                }
                List<OD_SB_SBResult> sbResultList = new List<OD_SB_SBResult>();
                List<OD_SB_SBResult> sbResultListBNGX = new List<OD_SB_SBResult>();
                List<OD_SB_SBResult> sbResultListBJGS = new List<OD_SB_SBResult>();

                // Both check sets are run in full and merged, so the user sees every failure in
                // the result grid at once rather than only the first.
                sbResultListBNGX = OD_SB_ExtractCheck.CheckBNGX(strSBMC, pubBSQX);
                sbResultListBJGS = OD_SB_ExtractCheck.CheckBJGS(strSBMC, pubBSQX);
                sbResultList.AddRange(sbResultListBNGX);
                sbResultList.AddRange(sbResultListBJGS);
                if (sbResultList.Count > 0)
                {
                    // Binding the merged results to the grid and expanding the lower panel puts
                    // the audit results in view. The handler then ends without contacting the tax
                    // service.
                    dgvSHJG.DataSource = sbResultList;
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                    MessageEx.ShowWarnMsg("更正申报审核未通过，请您点击下方“审核结果”选项卡查看审核结果，修改数据后重新更正申报");
                }
                else
                {
                    List<FxSbqcxx> FxSbqcxxList = FxObjTemp.pubFxSbqcxx;
                    // The entry in the shared declaration list with the same form code used in the
                    // query template below decides whether a declaration has already succeeded
                    // locally. If it has, the user must reset that status before correcting.
                    var FxSbsqcxxModel = FxSbqcxxList.FirstOrDefault(o => o.YzpzzlDm == "BDA0611033");
                    if (FxSbsqcxxModel != null && FxSbsqcxxModel.SbResult == "申报成功")
                    {
                        MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                    }
                    else
                    {
                        // Exceptions from this block are only logged, so a failed query or parse
                        // ends the flow with no message. The inner try around the submit shows its
                        // own error instead.
                        try
                        {
                            string strdate = System.DateTime.Now.ToString("yyyy-MM-dd");
                            // The month is taken from characters 5 and 6 of the yyyy-MM-dd date,
                            // and the same offset is assumed in the period end strings.
                            int month = int.Parse(strdate.Substring(5, 2));
                            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                            {
                                int currentTax = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                                // Only the period that ended in the previous month can be
                                // corrected. December becomes 0 so that January (month 1 minus 1)
                                // matches it. For example, a monthly filer in March needs a period
                                // end in month 02, and a quarterly filer in April needs a quarter
                                // ending in month 03.
                                if (currentTax == 12) { currentTax = 0; }
                                if (month - 1 != currentTax)
                                {
                                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                    return;
                                }
                            }
                            else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                            {
                                int currentTax = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                                if (currentTax == 12) { currentTax = 0; }
                                if (month - 1 != currentTax)
                                {
                                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                    return;
                                }
                            }


                            XmlDocument xmlDocGz = new XmlDocument();
                            string sbkssj = "";
                            string sbjzsj = "";

                            // The period flag picks monthly or quarterly bounds. The same start
                            // and end strings feed the query template, the submit header and the
                            // period check above.
                            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                            {
                                sbkssj = OD_SB_Date.MonthStartString;
                                sbjzsj = OD_SB_Date.MonthEndString;
                            }
                            else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                            {
                                sbkssj = OD_SB_Date.SeasonStartString;
                                sbjzsj = OD_SB_Date.SeasonEndString;
                            }
                            // The query template is read from the application's folder and its
                            // placeholders are filled by plain text replacement, so the template
                            // must contain those exact markers.
                            xmlDocGz.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                            string pzxml = xmlDocGz.InnerXml.ToString();
                            pzxml = pzxml.Replace("---sssqq---", sbkssj);
                            pzxml = pzxml.Replace("---sssqz---", sbjzsj);
                            pzxml = pzxml.Replace("---yzpzzldm---", "BDA0611033");

                            // This call looks up the already-filed declaration for the period. Its
                            // response supplies the voucher number, declaration uuid, filing date
                            // and form code that identify what is being corrected.
                            FxResult RstQryUuid = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, pzxml, GetYJN());
                            if (RstQryUuid.Flag)
                            {

                                xmlDocGz = new XmlDocument { InnerXml = RstQryUuid.Value.ToString() };
                                XmlNodeList nodeListGzPzxh = xmlDocGz.GetElementsByTagName("pzxh");
                                XmlNodeList nodeListGzSbuuid = xmlDocGz.GetElementsByTagName("sbuuid");
                                XmlNodeList nodeListGzSbrq = xmlDocGz.GetElementsByTagName("sbrq");
                                XmlNodeList nodeListGzYzpzzlDm = xmlDocGz.GetElementsByTagName("yzpzzlDm");

                                // Only the first element of each tag is read. The response is
                                // expected to describe a single declaration.
                                string strGzPzxh = nodeListGzPzxh.Item(0).InnerXml;
                                string strGzSbuuid = nodeListGzSbuuid.Item(0).InnerXml;
                                string strJzsbbs = "sbcwgz";
                                string strDjxhGz = PublicInfo.Sys_Comp.FxDjxh;
                                string strSbrqGz = nodeListGzSbrq.Item(0).InnerXml;
                                string strnodeListGzYzpzzlDm = nodeListGzYzpzzlDm.Item(0).InnerXml;
                                string strGzSl = "11";


                                XmlNodeList xn = xmlDocGz.GetElementsByTagName("ybtse");//获取更正确认单上面的应补退税额
                                // The amount from the original declaration becomes the lower
                                // bound: the corrected amount must not be smaller.
                                string fl = xn[0].ChildNodes.Item(0).InnerText.ToString();//更正的应补退额

                                // The taxpayer header is built before the payload is chosen
                                // because it is spliced into the payload only after the amount
                                // comparison passes.
                                string strPostNsrxxVO = PostNsrxxVO(strGzPzxh, strGzSbuuid, strJzsbbs, strDjxhGz, strSbrqGz, strnodeListGzYzpzzlDm, strGzSl, sbkssj, sbjzsj);
                                string bwdata = "";
                                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                                {

                                    // Both period modes build the payload with identical
                                    // arguments, so the monthly and quarterly paths differ only in
                                    // the period strings computed earlier.
                                    bwdata = GetBwData(GetYJN(), strGzPzxh, strGzSbuuid, strJzsbbs, strDjxhGz, strSbrqGz, strnodeListGzYzpzzlDm, strGzSl);


                                }
                                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                                {


                                    bwdata = GetBwData(GetYJN(), strGzPzxh, strGzSbuuid, strJzsbbs, strDjxhGz, strSbrqGz, strnodeListGzYzpzzlDm, strGzSl);

                                }
                                // Pd extracts the corrected amount from the payload. Both values
                                // are compared as doubles, so an equal amount passes and a lower
                                // one is rejected with both figures shown.
                                string sj = Pd(bwdata);

                                if (Convert.ToDouble(sj) >= (Convert.ToDouble(fl)))
                                {
                                    try
                                    {
                                        // The header text takes the place of the closing </taxML>
                                        // tag. The payload is well-formed only if that text itself
                                        // ends the root element.
                                        bwdata = bwdata.Replace("</taxML>", strPostNsrxxVO);

                                        // The submit reuses RstQryUuid, so the failure dialog
                                        // below shows the submit result, not the earlier query
                                        // result.
                                        RstQryUuid = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzQysds2018YjdA", bwdata, GetYJN());
                                        if (RstQryUuid.Flag)
                                        {
                                            MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                            // After a successful submit, the status is written as
                                            // 1 for the period, the declaration list is rebuilt
                                            // and any open list view is refreshed, and the
                                            // spreadsheet is locked so the declared data cannot be
                                            // edited.
                                            WriteSBGL(strSBMC, "1", GetSQ(strSBMC));

                                            new frmODWelcome().ConstructFxQingce();
                                            IFxRfsQingce IRfsQC = FxObjTemp.FrmQingce as IFxRfsQingce;
                                            if (IRfsQC != null) IRfsQC.RefreshQc();
                                            FpSOperater.DeclareLocked(fpSpread1, "1", GetSQ(strSBMC));
                                        }
                                        else
                                        {
                                            // A rejected submit shows the full service result in a
                                            // modal dialog instead of a one-line warning.
                                            frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                            frm.FxResult = RstQryUuid;
                                            frm.ShowDialog();
                                        }
                                    }
                                    catch (Exception excep)
                                    {
                                        MessageEx.ShowErrorMsg("申报过程出错！" + Environment.NewLine + excep.Message + Environment.NewLine);
                                    }
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(sj) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(fl) + "元！");
                                    return;
                                }
                            }
                            else
                            {
                                // A failed lookup shows the service's returned text and logs the
                                // result. No correction is attempted.
                                MessageEx.ShowWarnMsg(RstQryUuid.Value);
                                Log.Error(RstQryUuid);
                            }
                        }
                        catch (Exception excep)
                        {
                            Log.Error(excep);
                        }
                    }
                }

            }
        }
    }
}
