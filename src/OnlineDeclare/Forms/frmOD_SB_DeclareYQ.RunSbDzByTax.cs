/*
 * Turns a tax-type name into one declaration submission for the current company and period.
 * RunSbDz compares the name with fixed strings, and for some taxes it also checks category fields
 * on PublicInfo.Sys_Comp to pick an FxServiceID. It builds the report body with the matching
 * SB_PackData class and passes the service ID, the body and the GetYJN() period to a
 * three-argument RunSbDz overload. Names or category codes with no case show a warning and return
 * false without submitting.
 */
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ 
    {
        /// <summary>
        /// 设置声明日期
        /// </summary>

        /// <summary>
        /// 单账户申报
        /// </summary>
        /// <returns></returns>
        private bool RunSbDz(string SZ)
        {
            Sys_Comp m_syscomp = PublicInfo.Sys_Comp;
            string a_MonthStart1 = OD_SB_Date.MonthStartString;
            string a_MonthEnd1 = OD_SB_Date.MonthEndString;
            string a_MonthStart2 = OD_SB_Date.MonthStartString;
            string a_MonthEnd2 = OD_SB_Date.MonthEndString;

            #region 申报
            // Names must match exactly, since these are ordinal string equality tests. A name with
            // extra spaces falls through to the final else.
            if (SZ == "增值税")
            {
                // Only NSRLB equal to 1 selects the general-taxpayer service. Every other value,
                // including 0, goes to the small-scale service, while both branches use the same
                // packer.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                    return RunSbDz(FxServiceID.SB_ZZ_YB, new SB_PackData_ZZ().GetBwData(GetYJN()), GetYJN());
                else
                    return RunSbDz(FxServiceID.SB_ZZ_XGM, new SB_PackData_ZZ().GetBwData(GetYJN()), GetYJN());
            }
            else if (SZ == "增值税预缴税款")
            {
                return RunSbDz(FxServiceID.SB_ZZ_YJ, new SB_PackData_ZZYJ().GetBwData(GetYJN()), GetYJN());
            }
            else if (SZ == "所得税")
            {
                // Monthly and quarterly periods send prepayment returns. Only the YEAR period
                // reaches the annual branch below.
                if (GetYJN() != EnumMonthSeasonYear.YEAR)
                {
                    // Exactly "A" selects the A prepayment service. Any other value, including
                    // null or "a", takes the B service.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        return RunSbDz(FxServiceID.SB_SD_A_YJ, new SB_PackData_SD().GetBwData(GetYJN()), GetYJN());
                    }
                    else
                    {
                        return RunSbDz(FxServiceID.SB_SD_B_YJ, new SB_PackData_SD().GetBwData(GetYJN()), GetYJN());
                    }
                }
                else
                {
                    // An annual A-type return has no submission path. The method warns, closes
                    // this form and reports failure, so callers must not touch the form after a
                    // false return from this case.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        MessageEx.ShowWarnMsg("所得税A年报暂时无法申报！");
                        this.Close();
                        return false;
                    }
                    else
                    {
                        // Annual returns are only submitted for the B type, through the B annual
                        // service.
                        return RunSbDz(FxServiceID.SB_SD_B_N, new SB_PackData_SD().GetBwData(GetYJN()), GetYJN());
                    }
                }
            }
            else if (SZ == "消费税")
            {
                // Each listed XF_LB code maps to its own consumption-tax service, and all of them
                // share SB_PackData_XF. Codes with no case, such as 6 or negative values, reach
                // the default branch.
                switch (PublicInfo.Sys_Comp.XF_LB)
                {
                    case 0:
                        {
                            return RunSbDz(FxServiceID.SB_XF_CPY, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 1:
                        {
                            return RunSbDz(FxServiceID.SB_XF_XQC, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 2:
                        {
                            return RunSbDz(FxServiceID.SB_XF_JJJJ, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 3:
                        {
                            return RunSbDz(FxServiceID.SB_XF_JY, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 4:
                        {
                            return RunSbDz(FxServiceID.SB_XF_QT, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 5:
                        {
                            return RunSbDz(FxServiceID.SB_XF_YLPF, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 7:
                        {
                            return RunSbDz(FxServiceID.SB_XF_DC, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    case 8:
                        {
                            return RunSbDz(FxServiceID.SB_XF_TL, new SB_PackData_XF().GetBwData(GetYJN()), GetYJN());
                        }
                    // The warning includes the bad code, for example "…错误：6", so the company
                    // setting can be corrected.
                    default:
                        {
                            MessageEx.ShowWarnMsg("消费税类别代码错误：" + PublicInfo.Sys_Comp.XF_LB.ToString());
                            return false;
                        }
                }
            }
            else if (SZ == "财务报表")
            {
                // CW_LB picks the financial-statement template. Codes 2 and 7 have no case, so
                // like any other unlisted code they warn and return false.
                switch (PublicInfo.Sys_Comp.CW_LB)
                {
                    case 0:
                        {
                            return RunSbDz(FxServiceID.SB_CW_YBQY, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    case 1:
                        {
                            return RunSbDz(FxServiceID.SB_CW_XQY, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    case 3:
                        {
                            return RunSbDz(FxServiceID.SB_CW_YHL, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    case 4:
                        {
                            return RunSbDz(FxServiceID.SB_CW_BXL, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    case 5:
                        {
                            return RunSbDz(FxServiceID.SB_CW_ZQL, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    case 6:
                        {
                            return RunSbDz(FxServiceID.SB_CW_DBL, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    case 8:
                        {
                            return RunSbDz(FxServiceID.SB_CW_SY, new SB_PackData_CW().GetBwData(GetYJN()), GetYJN());
                        }
                    default:
                        {
                            MessageEx.ShowWarnMsg("财务报表类别代码错误：" + PublicInfo.Sys_Comp.CW_LB.ToString());
                            return false;
                        }
                }
            }
            else if (SZ == "废弃电子")
            {                
                // The body is always packed as SEASON data, whatever GetYJN() returns. The period
                // passed alongside it still comes from GetYJN(), so the two can differ when the
                // form runs monthly or yearly.
                return RunSbDz(FxServiceID.SB_FQ, new SB_PackData_FQ().GetBwData(EnumMonthSeasonYear.SEASON), GetYJN());
            }
            else if (SZ == "文化事业")
            {
                return RunSbDz(FxServiceID.SB_WH, new SB_PackData_WH().GetBwData(GetYJN()), GetYJN());
            }
            else if (SZ == "文化扣缴")
            {
                // This name is recognised but leads to a warning and a false result, with no
                // submission.
                MessageEx.ShowWarnMsg(string.Format("没有文化扣缴税种！"));
                return false;
            }
            else if (SZ == "分支机构年报")
            {
                // Same handling as the unknown-name case below, with the name put into the
                // message.
                MessageEx.ShowWarnMsg(string.Format("没有{0}税种！", SZ));
                return false;
            }
            else if (SZ == "关联业务往来报告表")
            {
                // The related-party report body is always packed for YEAR, while the period
                // argument still comes from GetYJN().
                return RunSbDz(FxServiceID.SB_GL_N, new SB_PackData_GL().GetBwData(EnumMonthSeasonYear.YEAR), GetYJN());
            }
            else
            {
                // Any name not matched above ends here. For example, "营业税" shows "没有营业税税种！" and
                // returns false.
                MessageEx.ShowWarnMsg(string.Format("没有{0}税种！", SZ));
                return false;
            }
            #endregion
        }
    }
}
