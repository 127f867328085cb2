/*
 * Sets up the declaration form when the user picks a tax type in cmbShuizhong. The change handler
 * first hides the period panels, then decides which of the month, season or year buttons is
 * checked, and whether the user may change it. For most tax types the choice comes from TS_YSBXX
 * rows filtered by the company's G3_djxh, one or more ZSXM_DM codes and ZSDLFSDM '0', read through
 * the BLL layer. After the choice it runs the period handler, then LoadSBJCXX, LoadSBReport,
 * ResetTab and LoadRA in that order with the selected tax type text. QuoteSqlValue doubles single
 * quotes in each value spliced into these filter strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Ionic.Zip;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input returns null, and C# string concatenation turns that null
        /// into an empty string, giving a filter such as DJXH=''.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Branches on the exact text of cmbShuizhong, so a tax type is matched only if its text is
        /// equal character for character, including the full-width brackets in the fund names. Text
        /// that matches no branch is handled by the last else, which selects monthly.
        /// </summary>
        private void cmbShuizhong_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both panels are hidden before any branch runs, so a panel shown for the previous tax
            // type does not stay on screen. Each branch then turns on only what it needs.
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;
            // This is the only branch that makes the period panel visible and enabled, so the user
            // can change the period only for this tax type.
            if (cmbShuizhong.Text.ToString() == "所得税")
            {
                pnlMonthSeasonYear.Visible = true;
                pnlMonthSeasonYear.Enabled = true;
                // A QYSDSYJBZ of 2 hides the month button and moves the season button into its
                // slot at (3,2). Any other value disables and hides season and leaves month
                // enabled. In both cases year sits at (57,2), and exactly one of month and season
                // ends up enabled.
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
                // The form's EnumMonthSeasonYear value, when set, decides which button is checked.
                // This overrides the company default applied just above.
                if (this.EnumMonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    this.rbMonth.Checked = true;
                }
                else if (this.EnumMonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    // a quarterly return's dialog shows the quarter it declares, also where the company is not marked quarterly
                    if (!rbSeason.Enabled)
                    {
                        // Season is switched back on even if the company setting turned it off.
                        // Year moves to (104,4) so it does not overlap the season button, which is
                        // still at its designer position.
                        rbSeason.Visible = rbSeason.Enabled = true;
                        rbYear.Location = new System.Drawing.Point(104, 4);
                    }
                    this.rbSeason.Checked = true;
                }
                else if (this.EnumMonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    // With no period preset, whichever of month or season was enabled above is
                    // checked. Only one of them is enabled, so only one of these two assignments
                    // runs.
                    pnlMonthSeasonYear.Visible = true;
                    if (rbMonth.Enabled)
                        this.rbMonth.Checked = true;
                    if (rbSeason.Enabled)
                        this.rbSeason.Checked = true;
                }
                
            }
            else if (cmbShuizhong.Text.ToString() == "财务报表")
            {                
                // For financial statements the panel stays hidden from the reset and is disabled.
                // The period comes from CW_YJNBZ: 2 gives season, 3 gives year, and any other
                // value gives month.
                pnlMonthSeasonYear.Enabled = false;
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
                // CW_LB values 7 and 1 show pnlcwbbxqy in the place of the hidden period panel.
                // Value 1 also disables radioXqyfzReport, so only the other choices on that panel
                // can be used.
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                }
                if (PublicInfo.Sys_Comp.CW_LB ==1)
                {
                    pnlcwbbxqy.Visible = true;
                    pnlcwbbxqy.Location = pnlMonthSeasonYear.Location;
                    radioXqyfzReport.Enabled = false;
                }
                
            }
            else if (this.cmbShuizhong.Text.ToString() == "资源税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // The filter uses the current year and the current month padded to two digits,
                // e.g. March gives YF ='03'. Only rows for today's calendar month are therefore
                // found.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM ='10107' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");
                // Disabling the panel keeps the derived period from being changed, though the
                // panel is already hidden by the reset at the top.
                pnlMonthSeasonYear.Enabled = false;
                // An empty result falls back to monthly. NSQXDM
                // "08" selects quarterly, "10" selects yearly, and any other code selects monthly.
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "附加税费")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLFactory.BLLInstance.CreateTS_YSBXX();
                // This query covers three ZSXM_DM codes at once and orders the rows by ZSPM_DM, so
                // "the first row" below is the row with the lowest ZSPM_DM.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM in('10109','30203','30216') and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' order by ZSPM_DM");

                pnlMonthSeasonYear.Enabled = false;
                string sbsjfkbz = "0";
                string nsqx = string.Empty;
                // Every row is scanned, and any row with NSQXDM "06" wins over the ordering. "06"
                // then matches neither "08" nor "10" below, so it selects monthly. For example,
                // rows "08","06" give monthly, while rows "08","10" give quarterly from the first
                // row.
                for (int i = 0; i < ysbxxwh.Count(); i++)
                {
                    if (ysbxxwh[i].NSQXDM.ToString() == "06")
                    {
                        nsqx = "06";
                        sbsjfkbz = "1";
                    }
                }
                if (sbsjfkbz == "0" && ysbxxwh.Count > 0)
                {
                    // Without a "06" row, the first row decides the period. An empty list leaves
                    // nsqx empty, which selects monthly.
                    nsqx = ysbxxwh[0].NSQXDM.ToString();
                }
                if (nsqx == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (nsqx == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "房产税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM ='10110' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "印花税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM ='10111' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");

                // The same lookup again, this time for ZSXM_DM '10111'.
                pnlMonthSeasonYear.Enabled = false;
                // As in the branches above, an empty result is handled here and falls back to
                // monthly.
                if (ysbxxwh.Count > 0)
                {
                    if (ysbxxwh[0].NSQXDM == "08")
                    {
                        this.rbSeason.Checked = true;
                    }
                    else if (ysbxxwh[0].NSQXDM == "10")
                    {
                        this.rbYear.Checked = true;
                    }
                    else
                    {
                        this.rbMonth.Checked = true;
                    }
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "土地使用税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Unlike the other lookups, this one takes the year and month from the form's nd
                // and ys fields instead of today's date, and quotes them the same way as the
                // company code.
                ysbxxwh = bllwh.GetModelList("djxh = '" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and nd = '" + QuoteSqlValue(nd) + "' and yf = '" + QuoteSqlValue(ys) + "' and zsxm_dm = '10112' and ZSDLFSDM = '0' ");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "土地增值税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Besides the ZSXM_DM, rows must have a ZSPM_DM starting with 1011305, matched by
                // the LIKE prefix. Year and month again come from nd and ys.
                ysbxxwh = bllwh.GetModelList("djxh = '" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and nd = '" + QuoteSqlValue(nd) + "' and yf = '" + QuoteSqlValue(ys) + "' and zsxm_dm = '10113' and zspm_dm like '1011305%' and ZSDLFSDM = '0'  ");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "车船税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Same lookup pattern. The conditions appear in a different order, which does not
                // change which rows match.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM ='10114' and ZSDLFSDM = '0' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' ");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "车船税代收代缴")
            {
                // No lookup is made, and the period is always monthly. The period panel's Enabled
                // state is left as it was, but the panel stays hidden from the reset.
                this.rbMonth.Checked = true;
            }
            else if (this.cmbShuizhong.Text.ToString() == "耕地占用税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Same lookup pattern as above for ZSXM_DM '10118', with the same monthly
                // fallback.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM ='10118' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM ='0'");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "烟叶税")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM ='10120' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' ");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "政府基金（费）-其他")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Two ZSXM_DM codes ordered by ZSXM_DM: when both have rows, the row with the
                // lower code decides the period.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM in('30299','39900') and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' order by ZSXM_DM");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "08")
                {
                    this.rbSeason.Checked = true;
                }
                else if (ysbxxwh.Count > 0 && ysbxxwh[0].NSQXDM == "10")
                {
                    this.rbYear.Checked = true;
                }
                else
                {
                    this.rbMonth.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "政府基金（费）-残疾人就业保障金")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // This branch and the next two fall back to yearly, not monthly, when no row is
                // found for the current month.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM = '30218' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' order by ZSPM_DM");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0)
                {
                    if (ysbxxwh[0].NSQXDM == "08")
                    {
                        this.rbSeason.Checked = true;
                    }
                    else if (ysbxxwh[0].NSQXDM == "10")
                    {
                        this.rbYear.Checked = true;
                    }
                    else
                    {
                        this.rbMonth.Checked = true;
                    }
                }
                else
                {
                    this.rbYear.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "非税收入通用申报")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Four ZSXM_DM codes are queried together, and the row with the lowest ZSPM_DM
                // decides the period. No rows gives yearly.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM in ('30149','30150','30168','39907') and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' order by ZSPM_DM");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0)
                {
                    if (ysbxxwh[0].NSQXDM == "08")
                    {
                        this.rbSeason.Checked = true;
                    }
                    else if (ysbxxwh[0].NSQXDM == "10")
                    {
                        this.rbYear.Checked = true;
                    }
                    else
                    {
                        this.rbMonth.Checked = true;
                    }
                }
                else
                {
                    this.rbYear.Checked = true;
                }
            }
            else if (this.cmbShuizhong.Text.ToString() == "石油特别收益金申报")
            {
                IList<TS_YSBXX> ysbxxwh;
                ITS_YSBXX bllwh = BLLInstance.CreateTS_YSBXX();
                // Single ZSXM_DM, ordered by ZSPM_DM. No rows gives yearly, the same as the two
                // branches above.
                ysbxxwh = bllwh.GetModelList("DJXH='" + QuoteSqlValue(PublicInfo.Sys_Comp.G3_djxh) + @"' and ZSXM_DM = '30710' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' order by ZSPM_DM");

                pnlMonthSeasonYear.Enabled = false;
                if (ysbxxwh.Count > 0)
                {
                    if (ysbxxwh[0].NSQXDM == "08")
                    {
                        this.rbSeason.Checked = true;
                    }
                    else if (ysbxxwh[0].NSQXDM == "10")
                    {
                        this.rbYear.Checked = true;
                    }
                    else
                    {
                        this.rbMonth.Checked = true;
                    }
                }
                else
                {
                    this.rbYear.Checked = true;
                }
            }
            else
            {
                // Any tax type not listed above is declared monthly with the panel disabled.
                pnlMonthSeasonYear.Enabled = false;
                this.rbMonth.Checked = true;
            }
            // Called directly with null arguments because WinForms raises CheckedChanged only when
            // the state actually changes. If the chosen button was already checked, the dependent
            // updates would otherwise not run. The handler must therefore accept a null sender.
            rbMonthSeasonYear_CheckedChanged(null, null);
            if (cmbShuizhong.Text.ToString() == "委托代征")
            {
                // This runs after the period handler, so for this tax type lblSQ ends up showing
                // the delegated-collection span from TS_SB_Date, whatever that handler wrote
                // before.
                this.lblSQ.Text = TS_SB_Date.WTDZMonthSpanString;
            }
            // The loaders run last, once the period buttons are in their final state. Each
            // receives the selected tax type text.
            LoadSBJCXX(cmbShuizhong.Text.ToString());
            LoadSBReport(cmbShuizhong.Text);
            // ResetTab and then LoadRA follow the two loaders, in that order, each time the tax
            // type changes.
            ResetTab();
            LoadRA();
        }
    }
}
