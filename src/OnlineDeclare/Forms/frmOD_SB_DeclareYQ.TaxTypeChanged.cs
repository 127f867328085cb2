/*
 * Responds to a change of tax type in the combo box by setting up the period panel: which of the
 * month, season and year radio buttons is shown, enabled and checked. Only income tax lets the
 * user pick a period, limited by the company's prepayment flag. Every other type disables the
 * panel and fixes the period, either by the type itself or, for financial statements, by company
 * settings. The period handler then runs, a few types override the period label, and base data,
 * the report list and the tabs are reloaded in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        #region 事件

        /// <summary>
        /// 显示所属时期和申报类型
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">事件参数</param>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both panels are hidden first so each branch only turns on what it needs; the
            // financial-statement panel stays hidden for every other type.
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;

            if (cmbShuizhong.Text.ToString() == "所得税")
            {
                pnlMonthSeasonYear.Visible = true;
                pnlMonthSeasonYear.Enabled = true;
                // A flag of 2 offers season and year, hiding month and moving season into the left
                // slot; any other value offers month and year and hides season.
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

                // Preselects the button that matches the form's current EnumMonthSeasonYear value.
                if (EnumMonthSeasonYear == EnumMonthSeasonYear.月申报)
                {
                    rbMonth.Checked = true;
                }
                else if (EnumMonthSeasonYear == EnumMonthSeasonYear.季申报)
                {
                    rbSeason.Checked = true;
                }
                else if (EnumMonthSeasonYear == EnumMonthSeasonYear.年申报)
                {
                    rbYear.Checked = true;
                }
                else
                {
                    // After the flag branch above exactly one of month and season is enabled, so
                    // exactly one of these two checks takes effect.
                    pnlMonthSeasonYear.Visible = true;
                    if (rbMonth.Enabled) rbMonth.Checked = true;
                    if (rbSeason.Enabled) rbSeason.Checked = true;
                }
            }
            else if (cmbShuizhong.Text.ToString() == "财务报表")
            {
                pnlMonthSeasonYear.Enabled = false;
                // A CW_YJNBZ of 2 fixes the period to season, 3 to year, and any other value to
                // month.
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

                // For CW_LB 7 or 1 the financial-statement panel is placed where the period panel
                // sits; for 1 the rbxqyfz option is also disabled.
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    this.pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                }

                if (PublicInfo.Sys_Comp.CW_LB == 1)
                {
                    this.pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                    rbxqyfz.Enabled = false;
                }
            }
            else if (cmbShuizhong.Text.ToString() == "废弃电子")
            {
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
            else
            {
                pnlMonthSeasonYear.Enabled = false;
                rbMonth.Checked = true;
            }

            // Called directly with null arguments so the period logic runs even when the chosen
            // button was already checked and raised no CheckedChanged event.
            rbMonthSeasonYear_CheckedChanged(null, null);

            // These overrides run after the period handler, so for these types they replace any
            // label text it set.
            if (cmbShuizhong.Text.ToString() == "委托代征" || cmbShuizhong.Text.ToString() == "增值税预缴税款")
            {
                lblSQ.Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.WTDZMonthSpanString;
            }

            if (cmbShuizhong.Text.ToString() == "扣缴企业所得税报告表")
            {
                lblSQ.Text = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.SDS_KJ;
            }

            // Both loads take the combo's current text; the base data is loaded before the report
            // list, and the tabs are reset and reloaded last.
            LoadSBJCXX(cmbShuizhong.Text.ToString());

            LoadSBReport(cmbShuizhong.Text);

            ResetTab();
            LoadRA();
        }
        #endregion
    }
}
