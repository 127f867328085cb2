/*
 * Submits one tax declaration: RunSbDz(string) turns a tax-category name into a service ID and a
 * packed message, then hands both, along with the period type from GetYJN, to the three-argument
 * RunSbDz overload and returns that call's result. Company settings in PublicInfo.Sys_Comp choose
 * the variant within a category: the taxpayer class NSRLB, the income-tax type QYSDSYJLB, and the
 * category codes XF_LB and CW_LB. Each packer class builds its message through GetBwData, which
 * takes a period type. Unknown names, unmapped codes and unsupported cases show a warning and
 * return false without calling the overload.
 */
#region 命名空间引用

using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        #region 属性
        /// <summary>
        /// 征期类型
        /// </summary>
        public EnumMonthSeasonYear EnumMonthSeasonYear
        {
            // A plain auto-property. Because it has the same name as its type, the C# rules make
            // EnumMonthSeasonYear.ND and EnumMonthSeasonYear.JD in RunSbDz refer to members of the
            // type, not to this property's current value.
            get;
            set;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="SZ">需要申报的税种</param>
        /// <returns></returns>
        private bool RunSbDz(string SZ)
        {
            Sys_Comp Sys_Comp = PublicInfo.Sys_Comp;
            string SKSSQQ = OD_SB_Date.MonthStartString;
            string SKSSQZ = OD_SB_Date.MonthEndString;
            string SBRQQ = OD_SB_Date.MonthStartString;
            string SBRQZ = OD_SB_Date.MonthEndString;
            // Names are compared with exact, case-sensitive string equality, so the caller must
            // pass one of these literal category names. Extra spaces or variants fall through to
            // the final else and produce the generic warning.
            if (SZ == "增值税")
            {
                SB_PackData_ZZ g_SB_PackData_ZZ = new SB_PackData_ZZ();


                // Only NSRLB equal to 1 selects the SB_ZZ_YB service. Every other value, including
                // 0, selects SB_ZZ_XGM, and both services use the same SB_PackData_ZZ message.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    // GetYJN is called twice, once to build the message and once as the period
                    // argument to the overload. The packed data and the declared period therefore
                    // both come from that method.
                    return RunSbDz(FxServiceID.SB_ZZ_YB, g_SB_PackData_ZZ.GetBwData(this.GetYJN()), this.GetYJN());
                }
                else
                {
                    return RunSbDz(FxServiceID.SB_ZZ_XGM, g_SB_PackData_ZZ.GetBwData(this.GetYJN()), this.GetYJN());
                }
            }
            else if (SZ == "增值税预缴税款")
            {
                SB_PackData_ZZYJ g_SB_PackData_ZZYJ = new SB_PackData_ZZYJ();
                // Prepaid value-added tax has only one service ID, so no company setting is
                // consulted here.
                return RunSbDz(FxServiceID.SB_ZZ_YJ, g_SB_PackData_ZZYJ.GetBwData(this.GetYJN()), this.GetYJN());
            }
            else if (SZ == "所得税")
            {
                #region 所得税
                // Only the annual period ND takes the year-end branch. Any other value GetYJN
                // returns, such as a month or season, is sent as a prepayment declaration.
                if (this.GetYJN() != EnumMonthSeasonYear.ND)
                {
                    // Only the exact string "A" selects the A-type service. Any other value,
                    // including null or a lowercase "a", falls to the B-type service.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        SB_PackData_SD g_SB_PackData_SD = new SB_PackData_SD();
                        return RunSbDz(FxServiceID.SB_SD_A_YJ, g_SB_PackData_SD.GetBwData(this.GetYJN()), this.GetYJN());
                    }
                    else
                    {
                        SB_PackData_SD g_SB_PackData_SD = new SB_PackData_SD();
                        return RunSbDz(FxServiceID.SB_SD_B_YJ, g_SB_PackData_SD.GetBwData(this.GetYJN()), this.GetYJN());
                    }
                }
                else
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        MessageEx.ShowWarnMsg("所得税A年报暂时无法申报！");
                        // The form is closed before false is returned, so the caller gets false
                        // from a form that is already closing. Any code that runs after this call
                        // must not rely on the form's controls.
                        this.Close();
                        return false;
                    }
                    else
                    {
                        SB_PackData_SD g_SB_PackData_SD = new SB_PackData_SD();
                        // For the annual case, only the B type is wired to a service, SB_SD_B_N.
                        return RunSbDz(FxServiceID.SB_SD_B_N, g_SB_PackData_SD.GetBwData(this.GetYJN()), this.GetYJN());
                    }
                }
                #endregion
            }
            else if (SZ == "消费税")
            {
                #region 消费税
                // Codes 0 to 5, 7 and 8 each map to their own consumption-tax service. Code 6, or
                // any other number, reaches the default branch. For example, XF_LB = 6 shows the
                // warning with "6" appended and returns false.
                switch (PublicInfo.Sys_Comp.XF_LB)
                {
                    case 0:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_CPY, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 1:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_XQC, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 2:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_JJJJ, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 3:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_JY, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 4:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_QT, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 5:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_YLPF, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 7:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_DC, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 8:
                        {
                            SB_PackData_XF g_SB_PackData_XF = new SB_PackData_XF();
                            return RunSbDz(FxServiceID.SB_XF_TL, g_SB_PackData_XF.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    default:
                        {
                            // The raw code is shown in the message so the company setting can be
                            // checked, and no data is packed or sent.
                            MessageEx.ShowWarnMsg("消费税类别代码错误：" + PublicInfo.Sys_Comp.XF_LB.ToString());
                            return false;
                        }
                }
                #endregion
            }
            else if (SZ == "财务报表")
            {
                #region 财务报表
                // Financial-report codes 0, 1, 3, 4, 5, 6 and 8 are mapped. Codes 2 and 7, and any
                // other value, reach the default warning. For example, CW_LB = 2 returns false
                // with "2" in the message.
                switch (PublicInfo.Sys_Comp.CW_LB)
                {
                    case 0:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_YBQY, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 1:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_XQY, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 3:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_YHL, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 4:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_BXL, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 5:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_ZQL, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 6:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_DBL, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    case 8:
                        {
                            SB_PackData_CW g_SB_PackData_CW = new SB_PackData_CW();
                            return RunSbDz(FxServiceID.SB_CW_SY, g_SB_PackData_CW.GetBwData(this.GetYJN()), this.GetYJN());
                        }
                    default:
                        {
                            // As with consumption tax, the bad code is shown and nothing is
                            // submitted.
                            MessageEx.ShowWarnMsg("财务报表类别代码错误：" + PublicInfo.Sys_Comp.CW_LB.ToString());
                            return false;
                        }
                }
                #endregion
            }
            else if (SZ == "废弃电子")
            {
                SB_PackData_FQ g_SB_PackData_FQ = new SB_PackData_FQ();
                // The message is always packed for the season period JD, whatever GetYJN returns,
                // but the overload still receives GetYJN's value as the period. The two can differ
                // when the current period is monthly or annual.
                return RunSbDz(FxServiceID.SB_FQ, g_SB_PackData_FQ.GetBwData(EnumMonthSeasonYear.JD), this.GetYJN());
            }
            else if (SZ == "文化事业")
            {
                SB_PackData_WH g_SB_PackData_WH = new SB_PackData_WH();
                return RunSbDz(FxServiceID.SB_WH, g_SB_PackData_WH.GetBwData(this.GetYJN()), this.GetYJN());
            }
            else if (SZ == "文化扣缴")
            {
                // This category is recognised but has no service, so it only warns.
                MessageEx.ShowWarnMsg(string.Format("没有文化扣缴税种！"));
                return false;
            }
            else if (SZ == "分支机构年报")
            {
                // This category shares the generic "no such tax type" wording with the final else,
                // with the name substituted in.
                MessageEx.ShowWarnMsg(string.Format("没有{0}税种！", SZ));
                return false;
            }
            else if (SZ == "关联业务往来报告表")
            {
                SB_PackData_GL g_SB_PackData_GL = new SB_PackData_GL();
                // The related-party report is always packed as annual (ND), while the period
                // argument still comes from GetYJN.
                return RunSbDz(FxServiceID.SB_GL_N, g_SB_PackData_GL.GetBwData(EnumMonthSeasonYear.ND), this.GetYJN());
            }
            else
            {
                // Catch-all for any name not matched above, including null or an empty string.
                // string.Format inserts the name as given.
                MessageEx.ShowWarnMsg(string.Format("没有{0}税种！", SZ));
                return false;
            }
        }
        #endregion


    }
}
