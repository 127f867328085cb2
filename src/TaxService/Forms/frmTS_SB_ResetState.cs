/*
 * Lets the user pick a tax type and, for some types, a reporting period, shows the matching period
 * span in lblSQ, and passes the chosen tax name to ModifyData. Changing the combo runs
 * cmbShuizhong_SelectedIndexChanged, which decides from company settings in PublicInfo.Sys_Comp
 * which period and small-enterprise radio buttons are usable, then refreshes the label. The two
 * CheckedChanged handlers keep lblSQ in step with the radio buttons. GetSQ maps a tax name to a
 * period string using stored records read through BLLInstance or the TS_SB_Date helpers, and
 * CleanData calls it. nd and ys hold the year and month captured when the form is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_ResetState : Form
    {
        /// <summary>
        /// Captured once as yyyyMMdd at construction; nd and ys are cut from it, so they keep the
        /// opening month even if the form stays open past month end, while most GetSQ queries read
        /// DateTime.Now afresh.
        /// </summary>
        string dqrq = DateTime.Now.ToString("yyyyMMdd");
        string nd = string.Empty;
        string ys = string.Empty;
        public frmTS_SB_ResetState()
        {
            InitializeComponent();
            init_var();
        }
        #region 公共函数

        /// <summary>
        /// Must run after dqrq is set; Substring(0,4) yields the four-digit year and Substring(4,2)
        /// the two-digit zero-padded month, the same shape as the YF filters that use
        /// Month.ToString("00").
        /// </summary>
        public  void init_var()
        {
            nd = dqrq.Substring(0, 4); ys = dqrq.Substring(4, 2);
        }
        #endregion
        #region 申报状态撤销

        /// <summary>
        /// Returns the tax period for tax name SZ, usually as "start-end"; names without a case
        /// fall through to null. Branches that read records take SKSSQQ and SKSSQZ from the first
        /// match, so when several records exist the order from GetModelList decides; 附加税费 orders by
        /// ZSPM_DM.
        /// </summary>
        private string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "所得税":
                    // The period follows whichever radio button is checked; year is the fallback
                    // when neither month nor season is.
                    if (rbMonth.Checked)
                    { return TS_SB_Date.MonthString; }
                    else if (rbSeason.Checked)
                    { return TS_SB_Date.SeasonString; }
                    else
                    { return TS_SB_Date.YearString; }
                case "附加税费":
                    ITS_YSBXX YSBXX = BLLInstance.CreateTS_YSBXX();
                    // Matches any of three ZSXM_DM codes for the company's DJXH in the current
                    // calendar year and month.
                    IList<TS_YSBXX> MyFsjhList = YSBXX.GetModelList(string.Format("DJXH='{0}' and ZSXM_DM in('10109','30203','30216') " + "and ND ='{1}' and YF ='{2}' order by ZSPM_DM", PublicInfo.Sys_Comp.G3_djxh, DateTime.Now.Year, DateTime.Now.Month.ToString("00")));
                    if (MyFsjhList.Count > 0)
                    { return MyFsjhList[0].SKSSQQ.ToString() + "-" + MyFsjhList[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }

                case "资源税":
                    ITS_YSBXX YSBXX1 = BLLInstance.CreateTS_YSBXX();
                    IList<TS_YSBXX> MyzyList = YSBXX1.GetModelList(string.Format("DJXH='{0}' and ZSXM_DM ='10107' and ND ='{1}' and YF ='{2}'", PublicInfo.Sys_Comp.G3_djxh, DateTime.Now.Year, DateTime.Now.Month.ToString("00")));
                    // As with 附加税费, this branch and the ones below that read stored records fall
                    // back to the current calendar month when no record exists.
                    if (MyzyList.Count > 0)
                    { return MyzyList[0].SKSSQQ.ToString() + "-" + MyzyList[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }
                case "房产税":
                    ITS_YSBXX YSBXX2 = BLLInstance.CreateTS_YSBXX();
                    IList<TS_YSBXX> MyFCList = YSBXX2.GetModelList(string.Format("DJXH='{0}' and ZSXM_DM ='10110' and ND ='{1}' and YF ='{2}'", PublicInfo.Sys_Comp.G3_djxh, DateTime.Now.Year, DateTime.Now.Month.ToString("00")));
                    if (MyFCList.Count > 0)
                    { return MyFCList[0].SKSSQQ.ToString() + "-" + MyFCList[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }
                case "印花税":
                    string CLRQ = "";
                    string CLBZ = "0";
                    // Loads active stamp-duty settings with NSQX_DM other than '10', ordered by
                    // ZSPM_DM; the loop below collects each distinct NSQX_DM once, in first-seen
                    // order.
                    IList<TS_SFZRDXXB> MyYHSYJXXLB = BLLInstance.CreateTS_SFZRDXXB().GetModelList(string.Format("DJXH ='" + PublicInfo.Sys_Comp.G3_djxh + "' AND " + "ZSXM_DM = '10111' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND NSQX_DM <> '10' order by ZSPM_DM"));
                    List<string> NSQXList = new List<string>();
                    // Example: NSQX_DM values "06","06","08" give NSQXList ["06","08"]; the second
                    // "06" matches at k=0 and is skipped, while "08" fails every comparison and is
                    // added.
                    for (int i = 0; i < MyYHSYJXXLB.Count; i++)
                    {
                        CLBZ = "0";
                        if (NSQXList.Count == 0)
                        { CLBZ = "1"; }
                        else
                        {
                            for (int k = 0; k < NSQXList.Count; k++)
                            {
                                if (MyYHSYJXXLB[i].NSQX_DM == NSQXList[k].ToString())
                                { CLBZ = "0"; break; }
                                else
                                {
                                    CLBZ = "1";
                                }
                            }
                        }
                        if (CLBZ == "1")
                        { NSQXList.Add(MyYHSYJXXLB[i].NSQX_DM); }
                    }
                    // More than one distinct period code means the user must choose one in
                    // frmTS_BB_ComLst_Xz; if the dialog leaves CodeName null, CLRQ stays empty.
                    if (NSQXList.Count > 1)
                    {
                        frmTS_BB_ComLst_Xz frm = new frmTS_BB_ComLst_Xz(NSQXList);
                        frm.ShowDialog();
                        if (frm.CodeName != null)
                        {
                            switch (frm.CodeName.Code.ToString())
                            {
                                // "06" maps to the month span, "08" to the season span, and "11"
                                // as well as any other code to today's date as both start and end.
                                case "06":
                                    CLRQ = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                                    break;
                                case "08":
                                    CLRQ = TS_SB_Date.SeasonStartString1 + "-" + TS_SB_Date.SeasonEndString1;
                                    break;
                                case "11":
                                    CLRQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                    break;
                                default:
                                    CLRQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                    break;
                            }
                        }
                    }
                    else if (NSQXList.Count == 1)
                    {
                        // With no stamp-duty settings NSQXList is empty, and CLRQ stays "".
                        switch (NSQXList[0].ToString())
                        {
                            case "06":
                                CLRQ = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                                break;
                            case "08":
                                CLRQ = TS_SB_Date.SeasonStartString1 + "-" + TS_SB_Date.SeasonEndString1;
                                break;
                            case "11":
                                CLRQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                            default:
                                CLRQ = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                                break;
                        }
                    }
                    return CLRQ;
                case "环保税申报表（B表）":
                    string MyDate1 = "";
                    MyDate1 = DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMdd");
                    return MyDate1;
                case "土地使用税":
                    ITS_YSBXX YSBXX3 = BLLInstance.CreateTS_YSBXX();
                    // Unlike the other record lookups, this one filters on the nd and ys fields
                    // rather than on DateTime.Now.
                    IList<TS_YSBXX> Mytdsy = YSBXX3.GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh + "' and nd = '" + nd + "' and yf = '" + ys + "' and zsxm_dm = '10112' ");
                    if (Mytdsy.Count > 0)
                    { return Mytdsy[0].SKSSQQ.ToString() + "-" + Mytdsy[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }
                case "土地增值税":
                    return TS_SB_Date.MonthString;
                case "烟叶税":
                    ITS_YSBXX YSBXX4 = BLLInstance.CreateTS_YSBXX();
                    IList<TS_YSBXX> my_YYSList = YSBXX4.GetModelList(string.Format("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10120' and ND ='{0}' and YF ='{1}'", DateTime.Now.Year, DateTime.Now.Month.ToString("00")));
                    if (my_YYSList.Count > 0)
                    { return my_YYSList[0].SKSSQQ.ToString() + "-" + my_YYSList[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }
                case "车船税":
                    ITS_YSBXX YSBXX5 = BLLInstance.CreateTS_YSBXX();
                    // ZSDLFSDM '0' separates this lookup from 车船税代扣代缴 below, which uses '1' or '2'
                    // with the same ZSXM_DM.
                    IList<TS_YSBXX> Mycbs_list = YSBXX5.GetModelList(string.Format("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10114' and ZSDLFSDM = '0' and ND ='{0}' and YF ='{1}'", DateTime.Now.Year, DateTime.Now.Month.ToString("00")));
                    if (Mycbs_list.Count > 0)
                    { return Mycbs_list[0].SKSSQQ.ToString() + "-" + Mycbs_list[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }
                case "车船税代扣代缴":
                    ITS_YSBXX YSBXX6 = BLLInstance.CreateTS_YSBXX();
                    IList<TS_YSBXX> MyCBSDKList = YSBXX6.GetModelList(string.Format("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10114' and ZSDLFSDM in ('1','2') and ND ='{0}' and YF ='{1}'", DateTime.Now.Year, DateTime.Now.Month.ToString("00")));
                    if (MyCBSDKList.Count > 0)
                    { return MyCBSDKList[0].SKSSQQ.ToString() + "-" + MyCBSDKList[0].SKSSQZ.ToString(); }
                    else
                    { return TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1; }
                case "耕地占用税":
                    return TS_SB_Date.MonthString;
                #region 契税
                case "契税":
                    return TS_SB_Date.MonthString;
                #endregion
                case "文化事业建设费":
                    return TS_SB_Date.MonthString;
                case "通用申报":
                    // Builds the first to last day of the current month; DaysInMonth supplies the
                    // end day, for example 28 for February in a non-leap year and 29 in a leap
                    // year.
                    return DateTime.Now.ToString("yyyyMM") + "01" + "-" + DateTime.Now.ToString("yyyyMM") + Convert.ToString(DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
                case "代扣代缴":
                    return TS_SB_Date.MonthString;
                case "委托代征":
                    return TS_SB_Date.TS_SB_WTDZSKMonth();
                case "财务报表":
                    // The attached-notes option always uses the year period; otherwise CW_YJNBZ 1
                    // gives month, 2 season and any other value year.
                    if (rbxqyfz.Checked)
                    {
                        return TS_SB_Date.YearString;
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                        {
                            return TS_SB_Date.MonthString;
                        }
                        else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                        {
                            return TS_SB_Date.SeasonString;
                        }
                        else
                        {
                            return TS_SB_Date.YearString;
                        }
                    }
            }
            return null;
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        /// <param name="p"></param>
        private void CleanData(string p)
        {
            // Calling GetSQ here runs its record queries and, for 印花税 with several period codes,
            // opens the selection dialog.
            string SQ = this.GetSQ(p);
            switch (p)
            {
                case "所得税":
                    break;
                case "分支机构年报":
                    break;
                case "财务报表":
                    break;
            }
        }
        #endregion
        #region 事件

        /// <summary>
        /// Setting SelectedIndex to 0 fires cmbShuizhong_SelectedIndexChanged for the first combo
        /// item, which refreshes lblSQ; both panels are hidden afterwards, overriding anything that
        /// handler made visible.
        /// </summary>
        private void frmTS_SB_ResetState_Load(object sender, EventArgs e)
        {
            this.Text = "重置申报表";
            cmbShuizhong.SelectedIndex = 0;
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Asks for confirmation first; only on OK does it run CleanData and then ModifyData for
        /// the selected tax, followed by the success message.
        /// </summary>
        private void tsbClean_Click(object sender, EventArgs e)
        {
            if (MessageEx.ShowAskMsg("撤销本地状态后需网站端同步撤销才可继续上传,您将要清除所选税种的所指定税期的申报数据,该操作将无法恢复,您确定要清除么？") == DialogResult.OK)
            {
                CleanData(cmbShuizhong.Text);
                this.ModifyData(cmbShuizhong.Text);
                MessageEx.ShowOkMsg("数据清除成功!");
            }
        }
        private void tsbModify_Click(object sender, EventArgs e)
        {
            // Passes the combo text straight on without a confirmation prompt.
            this.ModifyData(cmbShuizhong.Text);
        }

        #endregion
        #region 申报表状态执行操作

        /// <summary>
        /// Starts from a hidden, enabled period panel, then adjusts it per tax; only 所得税 makes the
        /// panel visible.
        /// </summary>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlMonthSeasonYear.Visible = false;
            pnlMonthSeasonYear.Enabled = true;
            if (cmbShuizhong.Text.ToString() == "所得税")
            {
                pnlMonthSeasonYear.Visible = true;
                // QYSDSYJBZ 2 offers season and year, anything else month and year; the designer
                // places the buttons at y=-21, so the ones moved to y=2 become visible inside the
                // 20-pixel-high panel.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    rbMonth.Enabled = false;
                    rbSeason.Enabled = true;
                    rbMonth.Visible = false;
                    rbSeason.Location = new Point(3, 2);
                    rbYear.Location = new Point(57, 2);
                }
                else
                {
                    rbMonth.Enabled = true;
                    rbSeason.Enabled = false;
                    rbSeason.Visible = false;
                    rbYear.Location = new Point(57, 2);
                }
                pnlMonthSeasonYear.Visible = true;
                // Exactly one of month and season is enabled at this point, so exactly one of
                // these lines checks a button.
                if (rbMonth.Enabled) rbMonth.Checked = true;
                if (rbSeason.Enabled) rbSeason.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "财务报表")
            {
                pnlMonthSeasonYear.Enabled = false;
                // The panel stays disabled so the user cannot change the period; CW_YJNBZ 2
                // selects season, 3 year, and any other value month.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    rbSeason.Checked = true;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    rbYear.Checked = true;
                }
                else
                {
                    rbMonth.Checked = true;
                }
                //重置小企业按月报表
                #region 重置小企业按月报表
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    // The small-enterprise panel is placed at the period panel's location; CW_LB 1
                    // also disables the attached-notes button so only 小企业 can be chosen.
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                }
                if (PublicInfo.Sys_Comp.CW_LB == 1)
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                    rbxqyfz.Enabled = false;
                }
                #endregion
            }
            else
            {
                pnlMonthSeasonYear.Enabled = false;
                rbMonth.Checked = true;
            }
            // Setting Checked to a value it already has raises no CheckedChanged event, so the
            // label is refreshed explicitly here.
            rbMonthSeasonYear_CheckedChanged(null, null);
        }

        /// <summary>
        /// Shared by all three period buttons; it fires for the button being unchecked too, and the
        /// ifs read the final state, so lblSQ ends up matching the checked button.
        /// </summary>
        private void rbMonthSeasonYear_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMonth.Checked)
            {
                lblSQ.Text = TS_SB_Date.MonthSpanString;
            }
            if (rbSeason.Checked)
            {
                lblSQ.Text = TS_SB_Date.SeasonSpanString;
            }
            if (rbYear.Checked)
            {
                lblSQ.Text = TS_SB_Date.YearSpanString;
            }
        }
        #endregion
        #region 按月小企业重置 行为

        /// <summary>
        /// Shared by both small-enterprise buttons; attached notes always show the year span,
        /// otherwise the label follows the period button as in rbMonthSeasonYear_CheckedChanged.
        /// </summary>
        private void rbxqy_fz_CheckedChanged(object sender, EventArgs e)
        {
            if (rbxqyfz.Checked)
            {
                lblSQ.Text = TS_SB_Date.YearSpanString;
            }
            else
            {
                if (rbMonth.Checked)
                {
                    lblSQ.Text = TS_SB_Date.MonthSpanString;
                }
                if (rbSeason.Checked)
                {
                    lblSQ.Text = TS_SB_Date.SeasonSpanString;
                }
                if (rbYear.Checked)
                {
                    lblSQ.Text = TS_SB_Date.YearSpanString;
                }
            }
        }
        
        #endregion
    }
}
