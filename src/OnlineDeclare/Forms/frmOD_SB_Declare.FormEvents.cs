/*
 * Sets up the online declaration form for one tax type and its filing period. When the form is
 * first shown it checks the company's industry code and closes if no matching record is found. It
 * then picks a tax type in cmbShuizhong from EnumOD_SB_SZ and company or config settings, and sets
 * the month, season or year radio buttons. When the tax-type selection changes, the handler sets
 * the period panels and radio buttons for that type, adjusts the period label lblSQ, and reloads
 * the basic info, report, tabs and RA for the new type. Both handlers call
 * rbMonthSeasonYear_CheckedChanged directly after choosing a period, so the period logic runs even
 * when no radio button actually changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;
using FarPoint.Win;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using System.Drawing;
using System.Data;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 在线申报网上电子生成
    /// </summary>
    public partial class frmOD_SB_Declare : Form
    {
        #region 窗体事件

        /// <summary>
        /// Runs on every tax-type change; all branches compare cmbShuizhong.Text against fixed item
        /// texts, and any text not listed falls to the final else and is treated as a monthly,
        /// locked period.
        /// </summary>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both panels start hidden, so each branch turns on only what it needs: 所得税 is the one
            // branch that shows the period panel, and 财务报表 the one that can show pnlcwbbxqy.
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;

            if (cmbShuizhong.Text.ToString() == "所得税")//统一处理
            {
                pnlMonthSeasonYear.Visible = true;
                pnlMonthSeasonYear.Enabled = true;

                // When QYSDSYJBZ is 2, only the season option is usable: month is hidden and
                // disabled, and season moves to x=3 with year at x=57. Any other value allows
                // month but hides and disables season, and year stays at x=57.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    rbMonth.Enabled = false;
                    rbSeason.Enabled = true;
                    rbMonth.Visible = false;
                    rbSeason.Location = new System.Drawing.Point(3, 2);
                    rbYear.Location = new System.Drawing.Point(57, 2);
                }
                else
                {
                    rbMonth.Enabled = true;
                    rbSeason.Enabled = false;
                    rbSeason.Visible = false;
                    rbYear.Location = new System.Drawing.Point(57, 2);
                }

                // EnumMonthSeasonYear decides which radio is checked. A matching radio is checked
                // even if the branch above disabled it.
                if (EnumMonthSeasonYear == EnumMonthSeasonYear.按月)
                {
                    rbMonth.Checked = true;
                }
                else if (EnumMonthSeasonYear == EnumMonthSeasonYear.按季)
                {
                    rbSeason.Checked = true;
                }
                else if (EnumMonthSeasonYear == EnumMonthSeasonYear.按年)
                {
                    rbYear.Checked = true;
                }
                else
                {
                    // In this fallback exactly one of rbMonth and rbSeason is enabled, because the
                    // QYSDSYJBZ branch above enables one and disables the other. The two checks
                    // therefore end with a single choice, season when QYSDSYJBZ is 2 and month
                    // otherwise.
                    pnlMonthSeasonYear.Visible = true;

                    if (rbMonth.Enabled)
                        rbMonth.Checked = true;
                    if (rbSeason.Enabled)
                        rbSeason.Checked = true;
                }

            }
            else if (cmbShuizhong.Text.ToString() == "财务报表")
            {
                // For this and every later branch the panel is disabled, so the checked radio
                // records a fixed period that the user cannot change.
                pnlMonthSeasonYear.Enabled = false;
                // CW_YJNBZ of 2 gives season and 3 gives year; any other value, including 0, gives
                // month.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)//按季
                {
                    rbSeason.Checked = true;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)//按年
                {
                    rbYear.Checked = true;
                }
                else
                {
                    rbMonth.Checked = true;
                }
                //查看是否是小企业会计准则机构
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;

                }
                //查看是否是分支机构
                if (PublicInfo.Sys_Comp.CW_LB == 1)
                {
                    // For this CW_LB value rbxqyfz is disabled, so only the other choice in
                    // pnlcwbbxqy can be picked.
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                    rbxqyfz.Enabled = false;
                }
            }

            else if (cmbShuizhong.Text.ToString() == "废弃电子")
            {
                // 废弃电子 and the two non-resident quarterly types are fixed to season. The branch
                // annual report, related-party report and non-resident annual types are fixed to
                // year. 重点税源, interest withholding and any unlisted type are fixed to month.
                pnlMonthSeasonYear.Enabled = false;
                rbSeason.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "分支机构年报")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbYear.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "关联业务往来报告表")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbYear.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "重点税源")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbMonth.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "非居民企业（据实申报）企业所得税季度申报")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbSeason.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "非居民企业（核定征收）企业所得税季度申报")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbSeason.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "非居民企业（据实申报）企业所得税年度申报")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbYear.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "非居民企业（核定征收）企业所得税年度申报")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbYear.Checked = true;
            }
            else if (cmbShuizhong.Text.ToString() == "扣缴储蓄存款利息所得个人所得税")
            {
                pnlMonthSeasonYear.Enabled = false;
                rbMonth.Checked = true;
            }
            else
            {
                pnlMonthSeasonYear.Enabled = false;
                rbMonth.Checked = true;
            }

            // Called directly with null arguments because setting Checked to a radio that is
            // already checked raises no CheckedChanged. This makes the period handling run for the
            // period chosen above in every case. The lblSQ overrides below come after this call,
            // so for those types they take effect last.
            rbMonthSeasonYear_CheckedChanged(null, null);

            //因委托代征跨月申报，改变申报期
            if (cmbShuizhong.Text.ToString() == "委托代征" || cmbShuizhong.Text.ToString() == "增值税预缴税款")
            {
                // 委托代征 and 增值税预缴税款 both show the span string from OD_SB_Date instead of the period
                // text.
                lblSQ.Text = OD_SB_Date.WTDZMonthSpanString;
            }
            if (cmbShuizhong.Text.ToString() == "扣缴企业所得税报告表")
            {
                lblSQ.Text = OD_SB_Date.SDS_KJ;
            }
            // 清算 is declared for the 清算期间 its sheet holds (jmqyqsSSSQ, start*end as yyyy-MM-dd), not for the month
            if (cmbShuizhong.Text.ToString() == "中华人民共和国企业清算所得税" && !string.IsNullOrEmpty(jmqyqsSSSQ))
            {
                // Each '*'-separated part is parsed with the exact yyyy-MM-dd pattern and the
                // invariant culture. A part in another format throws FormatException, and a value
                // with no '*' leaves only qj[0], so reading qj[1] throws IndexOutOfRangeException.
                // When jmqyqsSSSQ is null or empty this block is skipped and lblSQ keeps what was
                // set before.
                DateTime[] qj = Array.ConvertAll(jmqyqsSSSQ.Split('*'), d => DateTime.ParseExact(d, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
                lblSQ.Text = String.Format("税款所属期： {0}年{1}月{2}日 至 {3}年{4}月{5}日", qj[0].Year, qj[0].Month, qj[0].Day, qj[1].Year, qj[1].Month, qj[1].Day);
            }

            // The reloads run in this order for the newly selected type: basic info, then the
            // report, then the tab reset, then RA.
            LoadSBJCXX(cmbShuizhong.Text.ToString());

            LoadSBReport(cmbShuizhong.Text);

            ResetTab();

            LoadRA();
        }

        private void frmOD_SB_Declare_Shown(object sender, EventArgs e)
        {
            // Processes pending window messages so the form is drawn before the lookups below run.
            Application.DoEvents();

            // The lookup runs before the empty check, so GetModel also receives a trimmed empty
            // code. Either an empty code or a null result leads to the same warning.
            OD_BB_DM_HYDMMX clsHY = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM.Trim());

            if (PublicInfo.Sys_Comp.HYDM.Trim() == "" || clsHY == null)
            {
                MessageEx.ShowWarnMsg("您的行业代码设置不正确！！\r\n解决办法:因为金三系统行业代码变更，请至税务大厅做行业代码变更，变更之后重新登陆软件申报。\r\n当前行业代码为：" + PublicInfo.Sys_Comp.HYDM.Trim());
                // Closing and returning stops the rest of setup, so no tax type is selected and no
                // further loads run.
                this.Close();
                return;
            }

            tabControl1.TabPages.Remove(tabPage1);
            tabControl1.TabPages.Remove(tabPage2);


            //优化加载税务报表类型加载时间
            LoadSBJCXX("");

            LoadRA();

            // The combo box is locked here, and only the default case unlocks it. For any listed
            // tax type the user cannot switch to another type on this form.
            cmbShuizhong.Enabled = false;
            switch (EnumOD_SB_SZ)
            {
                case EnumOD_SB_SZLB.增值税:

                    // In WinForms, setting SelectedItem raises SelectedIndexChanged when the index
                    // changes. If cmbShuizhong_SelectedIndexChanged is attached, it runs here
                    // first and sets its own period. The radio settings that follow then replace
                    // that choice, and the direct call below applies it.
                    cmbShuizhong.SelectedItem = "增值税";

                    // The period starts as month and changes to season in either of two cases. The
                    // first is NSRLB 2 with ZZ_XGMLX 30. The second is NSRLB 1 with the VAT period
                    // option in OD_SB_Config equal to "30". For example, NSRLB 1 with the option
                    // "10" stays monthly.
                    rbMonth.Checked = true;

                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        rbSeason.Checked = true;
                    }
                    if (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税按月_季_填写时申报征收期选项) == "30")
                    {
                        rbSeason.Checked = true;
                    }

                    rbMonthSeasonYear_CheckedChanged(null, null);

                    break;

                case EnumOD_SB_SZLB.增值税预缴税款:

                    cmbShuizhong.SelectedItem = "增值税预缴税款";

                    // Prepaid VAT uses only the NSRLB 2 with ZZ_XGMLX 30 test; every other company
                    // files monthly.
                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        rbSeason.Checked = true;
                    }
                    else
                    {
                        rbMonth.Checked = true;
                    }

                    rbMonthSeasonYear_CheckedChanged(null, null);

                    break;

                case EnumOD_SB_SZLB.所得税:

                    cmbShuizhong.SelectedItem = "所得税";

                    // Unlike the change handler, anything other than 按月 or 按季 falls to year here,
                    // including values that are not 按年.
                    if (EnumMonthSeasonYear == EnumMonthSeasonYear.按月)
                    {
                        rbMonth.Checked = true;
                    }
                    else if (EnumMonthSeasonYear == EnumMonthSeasonYear.按季)
                    {
                        rbSeason.Checked = true;
                    }
                    else
                    {
                        rbYear.Checked = true;
                    }

                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;

                case EnumOD_SB_SZLB.固定资产加速折旧:

                    cmbShuizhong.SelectedItem = "固定资产加速折旧";

                    // If EnumMonthSeasonYear is neither 按月 nor 按季, no radio is changed and the
                    // period handler is not called in this case.
                    if (EnumMonthSeasonYear == EnumMonthSeasonYear.按月)
                    {
                        rbMonth.Checked = true;
                    }
                    else if (EnumMonthSeasonYear == EnumMonthSeasonYear.按季)
                    {
                        rbSeason.Checked = true;
                    }

                    break;

                //202号公告加载消费税成品油报表
                case EnumOD_SB_SZLB.消费税成品油:

                    // Each consumption-tax case acts only when xfslb equals the code tied to that
                    // sub-type. On a mismatch nothing is selected, and the combo box stays locked,
                    // so the form keeps whatever the earlier loads produced.
                    if (xfslb == "BDA0610738")
                    {
                        cmbShuizhong.SelectedItem = "消费税成品油";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //加载消费税烟类报表
                case EnumOD_SB_SZLB.消费税烟类:

                    if (xfslb == "BDA0610090")
                    {
                        cmbShuizhong.SelectedItem = "消费税烟类";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //202号公告加载消费税卷烟批发报表
                case EnumOD_SB_SZLB.消费税卷烟批发:

                    if (xfslb == "BDA0610017")
                    {
                        cmbShuizhong.SelectedItem = "消费税卷烟批发";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //202号公告加载小汽车报表
                case EnumOD_SB_SZLB.消费税小汽车:

                    if (xfslb == "BDA0610091")
                    {
                        cmbShuizhong.SelectedItem = "消费税小汽车";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //202号公告加载涂料报表
                case EnumOD_SB_SZLB.消费税涂料:

                    if (xfslb == "BDA0610735")
                    {
                        cmbShuizhong.SelectedItem = "消费税涂料";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //202号公告加载消费税酒及酒精报表
                case EnumOD_SB_SZLB.消费税酒及酒精:

                    if (xfslb == "BDA0610744")
                    {
                        cmbShuizhong.SelectedItem = "消费税酒及酒精";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //202号公告加载消费税电池报表
                case EnumOD_SB_SZLB.消费税电池:

                    if (xfslb == "BDA0610732")
                    {
                        cmbShuizhong.SelectedItem = "消费税电池";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                //202号公告加载消费税其他报表
                case EnumOD_SB_SZLB.消费税其他:

                    if (xfslb == "BDA0610109")
                    {
                        cmbShuizhong.SelectedItem = "消费税其他";
                        rbMonth.Checked = true;

                        //消费税按季
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税按月_季_填写时申报征收期选项) == "30")
                        {
                            rbSeason.Checked = true;
                        }
                        rbMonthSeasonYear_CheckedChanged(null, null);
                    }
                    break;

                // The change handler, when it runs on this selection, has already shown pnlcwbbxqy
                // for CW_LB 7. Here the radio in it is checked and the branch option is disabled.
                case EnumOD_SB_SZLB.财务报表:

                    cmbShuizhong.SelectedItem = "财务报表";

                    //查看是否是小企业会计准则机构
                    if (PublicInfo.Sys_Comp.CW_LB == 7)
                    {
                        rbxqy.Checked = true;
                        rbxqyfz.Enabled = false;
                    }
                    break;

                case EnumOD_SB_SZLB.文化事业:

                    cmbShuizhong.SelectedItem = "文化事业";

                    rbMonth.Checked = true;

                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        rbSeason.Checked = true;
                    }

                    if (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税按月_季_填写时申报征收期选项) == "30")
                    {
                        rbSeason.Checked = true;
                    }

                    rbMonthSeasonYear_CheckedChanged(null, null);

                    break;

                case EnumOD_SB_SZLB.文化扣缴:

                    cmbShuizhong.SelectedItem = "文化扣缴";

                    break;

                case EnumOD_SB_SZLB.废弃电子:

                    cmbShuizhong.SelectedItem = "废弃电子";
                    break;

                // Branch financial statements reuse the 财务报表 item and tell it apart only by the
                // radio: rbxqyfz is checked and rbxqy disabled. This reverses the CW_LB 7 case
                // above.
                case EnumOD_SB_SZLB.分支机构的财务报表:

                    cmbShuizhong.SelectedItem = "财务报表";

                    rbxqyfz.Checked = true;

                    rbxqy.Enabled = false;

                    break;

                case EnumOD_SB_SZLB.企业年度申报:

                    // Annual enterprise filing maps to the combo item named for branch annual
                    // reports. The change handler fixes that item to the year period.
                    cmbShuizhong.SelectedItem = "分支机构年报";
                    break;

                case EnumOD_SB_SZLB.重点税源:

                    cmbShuizhong.SelectedItem = "重点税源";
                    break;

                case EnumOD_SB_SZLB.委托代征:

                    cmbShuizhong.SelectedItem = "委托代征";
                    break;

                case EnumOD_SB_SZLB.关联业务往来报告表:

                    cmbShuizhong.SelectedItem = "关联业务往来报告表";
                    break;

                case EnumOD_SB_SZLB.扣缴企业所得税报告表:

                    cmbShuizhong.SelectedItem = "扣缴企业所得税报告表";
                    break;

                //非居民企业（据实申报）季度申报
                case EnumOD_SB_SZLB.非居民企业据实申报季度申报:

                    cmbShuizhong.SelectedItem = "非居民企业（据实申报）季度申报";
                    rbSeason.Checked = true;
                    break;

                //非居民企业（核定征收）季度申报
                case EnumOD_SB_SZLB.非居民企业核定征收季度申报:

                    cmbShuizhong.SelectedItem = "非居民企业（核定征收）季度申报";
                    rbSeason.Checked = true;
                    break;

                //非居民企业（据实申报）年度申报
                case EnumOD_SB_SZLB.非居民企业据实申报年度申报:

                    cmbShuizhong.SelectedItem = "非居民企业（据实申报）年度申报";
                    rbYear.Checked = true;
                    break;

                //非居民企业（核定征收）年度申报
                case EnumOD_SB_SZLB.非居民企业核定征收年度申报:

                    cmbShuizhong.SelectedItem = "非居民企业（核定征收）年度申报";
                    rbYear.Checked = true;
                    break;

                case EnumOD_SB_SZLB.中华人民共和国企业清算所得税:

                    // The liquidation type starts as monthly, and the change handler can then show
                    // the liquidation period from jmqyqsSSSQ in lblSQ.
                    cmbShuizhong.SelectedItem = "中华人民共和国企业清算所得税";
                    rbMonth.Checked = true;
                    break;

                case EnumOD_SB_SZLB.扣缴储蓄存款利息所得个人所得税:

                    cmbShuizhong.SelectedItem = "扣缴储蓄存款利息所得个人所得税";
                    rbMonth.Checked = true;
                    break;

                default:

                    // For a tax type not listed above, nothing is preselected and the combo box is
                    // unlocked so the user picks the type.
                    cmbShuizhong.Enabled = true;

                    break;

            }

            int TXMonth = OD_SB_Date.MonthMonthInt;

            if (cmbShuizhong.Text == "财务报表"
                && TXMonth != 3
                && TXMonth != 6
                && TXMonth != 9
                && TXMonth != 12)
            {
            }
        }
        #endregion

    }
}
