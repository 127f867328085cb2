/*
 * Works out, for the tax kind named by a string, the reporting period, the package file name and
 * the kind and category codes, and sets the form up when it opens. Every lookup switches on one of
 * a fixed set of Chinese tax-kind keys. Each reads the company settings in PublicInfo.Sys_Comp,
 * and some also read OD_SB_Config values or the period radio buttons. The Shown handler picks the
 * combo item and radio button from EnumOD_SB_SZ before any lookup runs, and for the VAT and 文化事业
 * kinds it selects month or season by the same tests GetSQ applies. Load only resets controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using NPOI.HSSF.UserModel;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using NPOI.HSSF.Util;
using Microsoft.VisualBasic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.DBUtility;
using NPOI.XSSF.UserModel;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Xml.Xsl;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        /// <summary>
        /// Returns the period string for tax kind SZ as one of OD_SB_Date.MonthString, SeasonString
        /// or YearString. Callers must handle three kinds of result: an empty string where company
        /// settings match no branch, null for an unknown SZ, and a raw config value for 增值税预缴税款.
        /// </summary>
        string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "增值税":
                    // For 增值税 the period comes from NSRLB and company settings, never from the
                    // radio buttons, so it stays fixed whatever the user checks.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // A config value of exactly "30" selects season; any other value,
                        // including empty, selects month.
                        if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.一般纳税人纳税期限) == "30")
                            return OD_SB_Date.SeasonString;
                        else
                            return OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        // With NSRLB 2, ZZ_XGMLX 20 gives month and 30 gives season; any other
                        // value falls through to the empty string below.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                        {
                            return OD_SB_Date.MonthString;
                        }
                        else if(PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                        {
                            return OD_SB_Date.SeasonString;
                        }
                        else
                        {
                            return "";
                        }

                    }
                    else
                        return "";

                // Returns the stored config value unchanged rather than one of the OD_SB_Date
                // strings.
                case "增值税预缴税款":
                    return new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.增值税预缴税款申报缴款期限);
                case "所得税":
                    // Tested in order month, then season; if neither is checked the result is
                    // year, so rbYear itself is never read.
                    if (rbMonth.Checked)
                        return OD_SB_Date.MonthString;
                    else if (rbSeason.Checked)
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.YearString;
                // No year case: anything but month, including a checked rbYear, yields season.
                case "固定资产加速折旧":
                    if (rbMonth.Checked)
                        return OD_SB_Date.MonthString;
                    else
                        return OD_SB_Date.SeasonString;
                case "消费税":
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "废弃电子":
                    return OD_SB_Date.SeasonString;
                case "文化事业":
                    // Season when NSRLB is 2 with ZZ_XGMLX 30, or NSRLB is 1 with the config value
                    // "30"; the Shown handler tests the same two conditions when it checks
                    // rbSeason for 文化事业.
                    if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) || (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.一般纳税人纳税期限) == "30"))
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "文化扣缴":
                    return OD_SB_Date.MonthString;
                case "财务报表":
                    // With rbxqyfz checked the result depends on QYDM: 23 gives year, 22 follows
                    // CW_YJNBZ, and any other QYDM returns null.
                    if (rbxqyfz.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYDM == 23)
                        {
                            return OD_SB_Date.YearString;
                        }
                        else if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                return OD_SB_Date.MonthString;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                return OD_SB_Date.SeasonString;
                            }
                            else
                            {
                                return OD_SB_Date.YearString;
                            }
                        }
                        else
                            return null;
                    }
                    else
                    {
                        // CW_YJNBZ 1 gives month, 2 gives season, and every other value, 0
                        // included, gives year; 财务报表小企业附注 below uses the same mapping.
                        if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                        {
                           return OD_SB_Date.MonthString;
                        }
                        else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                        {
                            return OD_SB_Date.SeasonString;
                        }
                        else
                        {
                            return OD_SB_Date.YearString;
                        }

                    }
                case "财务报表小企业附注":
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        return OD_SB_Date.YearString;
                    }
                case "分支机构年报":
                    return OD_SB_Date.YearString;
                case "非居民企业（核定征收）季度申报":
                    return OD_SB_Date.SeasonString;
                case "非居民企业（据实申报）季度申报":
                    return OD_SB_Date.SeasonString;
                case "非居民企业（核定征收）年度申报":
                    return OD_SB_Date.YearString;
                case "非居民企业（据实申报）年度申报":
                    return OD_SB_Date.YearString;
                case "中华人民共和国企业清算所得税":
                    return OD_SB_Date.MonthString;
                case "关联业务往来报告表":
                    return OD_SB_Date.YearString;
                case "重点税源":
                    return OD_SB_Date.MonthString;
                case "委托代征":
                    // The only case whose period is computed by a call rather than read from a
                    // fixed OD_SB_Date string.
                    return OD_SB_Date.OD_SB_WTDZSKMonth();
                // Unknown kinds give null, unlike the empty string returned for unmatched company
                // settings.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the package name by filling the NSRSBH and DATETIME placeholders of a per-kind
        /// template, so 消费税 gives "SB_XFS_", then the taxpayer number, an underscore and today's
        /// date as yyyyMMdd.
        /// </summary>
        string GetPackFileName(string SZ)
        {
            // Stays empty for kinds not listed and for 增值税 when NSRLB is neither 1 nor 2.
            String resultfilname = string.Empty;
            String nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            // Read from the local clock on each call, so calls on either side of midnight produce
            // different names.
            string datetime = System.DateTime.Now.ToString("yyyyMMdd");
            switch (SZ)
            {
                case "增值税":
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                        resultfilname = "SB_YGZ_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    if (PublicInfo.Sys_Comp.NSRLB == 2)
                        resultfilname = "SB_XGM_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "增值税预缴税款":
                    resultfilname = "SB_ZYJ_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "消费税":
                    resultfilname = "SB_XFS_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "财务报表":
                    resultfilname = "SB_CWB_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "所得税":
                    // Chooses the template from the EnumMonthSeasonYear field, not from the radio
                    // buttons that GetSQ reads.
                    if(this.EnumMonthSeasonYear == EnumMonthSeasonYear.年度)
                        resultfilname = "SB_SNB_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    else
                        resultfilname = "SB_SJB_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "固定资产加速折旧":
                    resultfilname = "SB_SDG_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "文化事业":
                    resultfilname = "SB_WHS_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "文化扣缴":
                    resultfilname = "SB_WHK_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "废弃电子":
                    resultfilname = "SB_FQD_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "分支机构年报":
                    resultfilname = "SB_FZJ_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                
            }
            return resultfilname;
        }

        /// <summary>
        /// Returns the tax-kind code for SZ, null for unknown kinds and an empty string where QYDM
        /// matches no branch.
        /// </summary>
        string GetSZ(string SZ, string SSSQ)
        {
            switch (SZ)
            {
                case "增值税":
                    return "10";
                case "增值税预缴税款":
                    return "11";
                case "所得税":
                    // SSSQ must be non-null here because Length is read. A four-character period
                    // gives "41" and any other length gives "40".
                    if (SSSQ.Length == 4)
                    {
                        return "41";
                    }
                    return "40";
                case "分支机构年报":
                    // QYDM 23 gives "42" and 22 gives "47". 文化事业 and 文化扣缴 below also branch on
                    // QYDM, but there 22 and 23 map to different codes.
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        return "42";
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                        return "47";
                    else
                        return "";
                case "消费税":
                    return "30";
                case "文化事业":
                    if(PublicInfo.Sys_Comp.QYDM == 22)
                        return "65";
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        return "60";
                    else
                        return "";
                case "文化扣缴":
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                        return "66";
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        return "62";
                    else
                        return "";
                case "废弃电子":
                    return "61";
                case "财务报表":
                    return "09";
                case "固定资产加速折旧":
                    return "04";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a name mc to a code only when lx is "证件"; any other lx returns an empty string
        /// without reading mc.
        /// </summary>
        string HQDM(string lx, string mc)
        {
            if (lx == "证件")
            {
                // mc is trimmed before matching, so padded names still match; a null mc fails on
                // Trim.
                switch (mc.Trim())
                {
                    case "身份证":
                        return "10";
                    case "护照":
                        return "20";
                    case "军官证":
                        return "30";
                    case "组织机构代码证":
                        return "40";
                    case "其他证件":
                        return "90";
                    default:
                        // An unknown name throws instead of returning a default, and the message
                        // carries the untrimmed name.
                        throw new Exception("找不到对应的代码:" + mc);
                }
            }
            return "";
        }

        /// <summary>
        /// 获取消费税明细对应的代码
        /// </summary>
        /// <param name="mc"></param>
        /// <returns></returns>
        string GetXFS_MCDM(string mc, string type)
        {
            // Reads the list file under the application folder on every call, with no caching. A
            // missing file gives an empty string without raising an error.
            string xmlfile = System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst.xml");
            if (System.IO.File.Exists(xmlfile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlfile);
                // Walks the children of the second top-level node, so the file needs exactly one
                // node, such as an XML declaration, ahead of the list element.
                foreach (XmlNode item in doc.ChildNodes[1].ChildNodes)
                {
                    // Every child must carry Type and Name attributes. Both sides are trimmed
                    // before comparing, and the first match wins, so duplicate entries after it
                    // are ignored.
                    if ((item.Attributes["Type"].Value.Trim() == type.Trim()) && (item.Attributes["Name"].Value.Trim() == mc.Trim()))
                    {
                        return item.Attributes["Code"].Value.Trim();
                    }
                }
            }
            // No match and no file give the same empty result, so callers cannot tell them apart.
            return string.Empty;
        }

        /// <summary>
        /// Returns the category code for SZ. For 所得税 it returns a company field unchanged; unknown
        /// kinds and unmapped settings give null.
        /// </summary>
        string GetLXSZ(string SZ, string SSSQ)
        {
            switch (SZ)
            {
                case "增值税":
                    // Any NSRLB other than 1 gives "2"; GetPackFileName instead leaves the name
                    // empty for values other than 1 and 2.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                        return "1";
                    else
                        return "2";
                case "增值税预缴税款":
                    return "3";
                case "所得税":

                    if (SSSQ.Length == 4)
                        return PublicInfo.Sys_Comp.QYSDSNLB;//年度的填写年度类别
                    else
                        return PublicInfo.Sys_Comp.QYSDSYJLB;//月的填写
                case "分支机构年报":
                    return "A";//分支机构年报，类型传A
                case "固定资产加速折旧":
                    return "405";
                case "消费税":
                    // Most XF_LB values map to the same digit, but 5 maps to "3", and 6 or any
                    // value not listed returns null.
                    if (PublicInfo.Sys_Comp.XF_LB == 0)
                        return "0";
                    if (PublicInfo.Sys_Comp.XF_LB == 1)
                        return "1";
                    if (PublicInfo.Sys_Comp.XF_LB == 2)
                        return "2";
                    if (PublicInfo.Sys_Comp.XF_LB == 3)
                        return "3";
                    if (PublicInfo.Sys_Comp.XF_LB == 4)
                        return "4";
                    if(PublicInfo.Sys_Comp.XF_LB == 5)
                        return "3";
                    if (PublicInfo.Sys_Comp.XF_LB == 7)
                        return "7";
                    if (PublicInfo.Sys_Comp.XF_LB == 8)
                        return "8";
                    else
                        return null;
                case "文化事业":
                    return "10";
                case "文化扣缴":
                    return "12";
                case "废弃电子":
                    return "11";
                case "财务报表":
                    // Each CW_LB value maps to its own code; 2 and any value not listed fall
                    // through to null.
                    if (PublicInfo.Sys_Comp.CW_LB == 0)
                        return "913";
                    else if (PublicInfo.Sys_Comp.CW_LB == 1)
                        return "911";
                    else if (PublicInfo.Sys_Comp.CW_LB == 3)
                        return "914";
                    else if (PublicInfo.Sys_Comp.CW_LB == 4)
                        return "915";
                    else if (PublicInfo.Sys_Comp.CW_LB == 5)
                        return "917";
                    else if (PublicInfo.Sys_Comp.CW_LB == 6)
                        return "916";
                    else if (PublicInfo.Sys_Comp.CW_LB == 8)
                        return "918";
                    else if (PublicInfo.Sys_Comp.CW_LB == 7)
                    {
                        // For CW_LB 7 the code depends on which radio button the Shown handler
                        // checked: rbxqy gives "911", rbxqyfz gives "912", and neither checked
                        // gives null.
                        if (this.rbxqy.Checked)
                            return "911";
                        else if (this.rbxqyfz.Checked)
                            return "912";
                        else
                            return null;
                    }
                    else
                        return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only resets controls; the tax kind is chosen later in the Shown handler.
        /// </summary>
        private void frmOD_SB_DeclareYQ_Load(object sender, EventArgs e)
        {
            this.Text = "纳税申报";
            
            // Turning column generation off keeps the grids limited to their designed columns when
            // data is bound.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;

            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            // Lets the reset controls repaint before the form finishes loading.
            Application.DoEvents();
        }

        /// <summary>
        /// Checks the industry code, loads shared data, then fixes the tax kind and period from
        /// EnumOD_SB_SZ and EnumMonthSeasonYear.
        /// </summary>
        private void frmOD_SB_DeclareYQ_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            // GetModel runs before the empty check, so it is called even when HYDM is blank.
            OD_BB_DM_HYDMMX hydmmx = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM.Trim());
            // A blank code or a code with no matching record closes the form and returns before
            // any tab or combo setup runs.
            if (PublicInfo.Sys_Comp.HYDM.Trim() == "" || hydmmx == null)
            {
                MessageEx.ShowWarnMsg("您的行业代码设置不正确！！\r\n解决办法:因为金三系统行业代码变更，请至税务大厅做行业代码变更，变更之后重新登陆软件申报。\r\n当前行业代码为：" + PublicInfo.Sys_Comp.HYDM.Trim());
                this.Close();
                return;
            }

            tabControl1.TabPages.Remove(tabPage1);
            tabControl1.TabPages.Remove(tabPage2);
            LoadSBJCXX("");
            LoadRA();
            

            // Locked so the kind chosen below cannot be changed; only the default case unlocks it.
            cmbShuizhong.Enabled = false;

            switch (this.EnumOD_SB_SZ)
            {
                case EnumOD_SB_SZLB.增值税:
                    cmbShuizhong.SelectedItem = "增值税";
                    // Month is checked first and then overridden by season. The two tests cannot
                    // both hold because they require different NSRLB values, and they match
                    // GetSQ's 增值税 rule.
                    rbMonth.Checked = true;
                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        rbSeason.Checked = true;
                    }
                    if (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.一般纳税人纳税期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    // Checked raises CheckedChanged only when the state changes, so calling the
                    // handler directly makes it run even when the button was already selected.
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case EnumOD_SB_SZLB.增值税预缴:
                    cmbShuizhong.SelectedItem = "增值税预缴税款";
                    // Unlike GetSQ, which returns a config value for this kind, the radio button
                    // here follows NSRLB and ZZ_XGMLX.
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
                    // Follows the same field GetPackFileName reads for 所得税; any value other than 月
                    // or 季 checks rbYear.
                    if (EnumMonthSeasonYear == EnumMonthSeasonYear.月)
                        rbMonth.Checked = true;
                    else if (EnumMonthSeasonYear == EnumMonthSeasonYear.季)
                        rbSeason.Checked = true;
                    else
                        rbYear.Checked = true;
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case EnumOD_SB_SZLB.固定资产加速折旧:
                    cmbShuizhong.SelectedItem = "固定资产加速折旧";
                    // There is no year option and the handler is not called, so with 年度 neither
                    // radio button is set here.
                    if (EnumMonthSeasonYear == EnumMonthSeasonYear.月)
                        rbMonth.Checked = true;
                    else if (EnumMonthSeasonYear == EnumMonthSeasonYear.季)
                        rbSeason.Checked = true;
                    break;
                // Each 消费税 case repeats the same rule: month first, then season when the config
                // value is "30", then the handler call.
                case EnumOD_SB_SZLB.消费税烟:
                    cmbShuizhong.SelectedItem = "消费税烟类";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case EnumOD_SB_SZLB.消费税小汽车:
                    cmbShuizhong.SelectedItem = "消费税小汽车";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.消费税涂料:
                    cmbShuizhong.SelectedItem = "消费税涂料";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.消费税其他:
                    cmbShuizhong.SelectedItem = "消费税其他";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.消费税卷烟批发:
                    cmbShuizhong.SelectedItem = "消费税卷烟批发";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.消费税酒及酒精:
                    cmbShuizhong.SelectedItem = "消费税酒及酒精";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.消费税电池:
                    cmbShuizhong.SelectedItem = "消费税电池";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.消费税成品油:
                    cmbShuizhong.SelectedItem = "消费税成品油";
                    rbMonth.Checked = true;
                    if (new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.消费税纳税缴款期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case EnumOD_SB_SZLB.财务报表:
                    cmbShuizhong.SelectedItem = "财务报表";
                    // For CW_LB 7 this locks the choice to rbxqy, which makes GetLXSZ return
                    // "911".
                    if (PublicInfo.Sys_Comp.CW_LB == 7)
                    {
                        rbxqy.Checked = true;
                        rbxqyfz.Enabled = false;
                    }
                    break;
                case EnumOD_SB_SZLB.文化事业:
                    cmbShuizhong.SelectedItem = "文化事业";
                    rbMonth.Checked = true;
                    // Applies the same two season conditions that GetSQ uses for 文化事业.
                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        rbSeason.Checked = true;
                    }
                    if (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.一般纳税人纳税期限) == "30")
                    {
                        rbSeason.Checked = true;
                    }
                    rbMonthSeasonYear_CheckedChanged(null, null);
                    break;
                case EnumOD_SB_SZLB.文化扣缴:
                    cmbShuizhong.SelectedItem = "文化扣缴";
                    break;
                case EnumOD_SB_SZLB.废弃电子产品回收:
                    cmbShuizhong.SelectedItem = "废弃电子";
                    break;
                case EnumOD_SB_SZLB.分支机构财务报表:
                    cmbShuizhong.SelectedItem = "财务报表";
                    // Locks the choice to rbxqyfz, which sends GetSQ down its QYDM branch and
                    // makes GetLXSZ return "912" for CW_LB 7.
                    rbxqyfz.Checked = true;
                    rbxqy.Enabled = false;
                    break;
                case EnumOD_SB_SZLB.分支机构经营情况:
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
                // The non-resident cases set a fixed season or year but do not call the handler.
                case EnumOD_SB_SZLB.非居民企业按据实申报_季度:
                    cmbShuizhong.SelectedItem = "非居民企业（据实申报）季度申报";
                    rbSeason.Checked = true;
                    break;
                case EnumOD_SB_SZLB.非居民企业按核定征收_季度:
                    cmbShuizhong.SelectedItem = "非居民企业（核定征收）季度申报";
                    rbSeason.Checked = true;
                    break;
                case EnumOD_SB_SZLB.非居民企业按据实申报_年度:
                    cmbShuizhong.SelectedItem = "非居民企业（据实申报）年度申报";
                    rbYear.Checked = true;
                    break;
                case EnumOD_SB_SZLB.非居民企业按核定征收_年度:
                    cmbShuizhong.SelectedItem = "非居民企业（核定征收）年度申报";
                    rbYear.Checked = true;
                    break;
                case EnumOD_SB_SZLB.中华人民共和国企业清算所得税:
                    cmbShuizhong.SelectedItem = "中华人民共和国企业清算所得税";
                    rbMonth.Checked = true;
                    break;
                default:
                    // For any other kind the combo is left unselected and unlocked so the user
                    // picks the kind.
                    cmbShuizhong.Enabled = true;
                    break;
            }

        } 

    }
}
