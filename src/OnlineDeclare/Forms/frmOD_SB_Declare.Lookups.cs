/*
 * Lookup helpers for the declaration form. They turn a tax-type name (the Chinese case labels),
 * company settings on PublicInfo.Sys_Comp, OD_SB_Config values and the form's radio buttons into
 * the strings a declaration needs: a period string from OD_SB_Date, a pack file name, a tax code,
 * a type code, a certificate code and an excise item code read from an XML list. GetSZ and GetLXSZ
 * branch on the length of an SSSQ period argument, so the same tax name can give different codes
 * for a four-character period. For an unmatched name, GetSQ, GetSZ and GetLXSZ return null,
 * GetPackFileName returns an empty string, and HQDM throws for an unknown certificate name. The
 * Load handler and ResetTab set up and reset which controls are visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Ionic.Zip;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        /// <summary>
        /// 重置申报控制显示
        /// </summary>
        private void ResetTab()
        {
            // Each page is removed only if it is present, so ResetTab can run repeatedly without
            // error; LoadRA runs after both pages are out.
            if (tabControl1.Contains(tabPage2))
                tabControl1.TabPages.Remove(tabPage2);
            if (tabControl1.Contains(tabPage1))
                tabControl1.TabPages.Remove(tabPage1);
            //重置申报控制显示
            LoadRA();
        }
        /// <summary>
        /// 获取申请属期
        /// </summary>
        /// <param name="SZ">税种</param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            // The result depends on the tax-type name and on shared state: Sys_Comp fields, a
            // freshly created OD_SB_Config for each lookup, and the checked radio buttons. Any
            // name not listed falls through to the null at the end.
            switch (SZ)
            {
                case "增值税":
                    // NSRLB selects between two paths, and any NSRLB other than 1 or 2 gives an
                    // empty string rather than null.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // Only config code "30" gives the season period; any other value,
                        // including an empty one, gives the month period.
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.执行会计制度代码) == "30")
                            return OD_SB_Date.SeasonString;
                        else
                            return OD_SB_Date.MonthString;
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        // With NSRLB 2, only ZZ_XGMLX 20 or 30 yields a period; any other value
                        // returns an empty string.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                            return OD_SB_Date.MonthString;
                        else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                            return OD_SB_Date.SeasonString;
                        else
                            return "";
                    }
                    else
                        return "";
                case "增值税预缴税款":
                    // Returns the stored config value itself, not a date string built from
                    // OD_SB_Date: the period the prepayment form saves under (as SB_PackData_ZZYJ reads it).
                    return new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
                case "所得税":
                    // The radio buttons are checked in a fixed order: month wins, then season, and
                    // if neither is checked the year period is used.
                    if (rbMonth.Checked)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else
                    {
                        if (rbSeason.Checked)
                        {
                            return OD_SB_Date.SeasonString;
                        }
                        else
                        {
                            return OD_SB_Date.YearString;
                        }
                    }
                // Unlike 所得税, there is no year option here; anything other than a checked rbMonth
                // gives the season period.
                case "固定资产加速折旧":
                    if (rbMonth.Checked)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else
                    {
                        return OD_SB_Date.SeasonString;
                    }                  

                //消费税
                case "消费税成品油":
                    // Each excise sub-type below repeats the same rule on one shared config code:
                    // "30" gives season, anything else gives month. There is no case for the plain
                    // name "消费税", so that name returns null here.
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税烟类":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税卷烟批发":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税小汽车":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税涂料":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税酒及酒精":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税电池":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                case "消费税其他":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;

                case "废弃电子":
                    return OD_SB_Date.SeasonString;

                case "文化事业":
                    // The season rules are tested in turn. Every other combination, including
                    // NSRLB 2 with ZZ_XGMLX 20 or any other value, returns the month period
                    // instead of the empty string that 增值税 gives.
                    if (PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                        return OD_SB_Date.SeasonString;
                    if (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.执行会计制度代码) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;

                case "文化扣缴":
                    return OD_SB_Date.MonthString;
                case "财务报表":
                    // When rbxqyfz is checked, QYDM decides first: 23 gives the year period, 22
                    // defers to CW_YJNBZ, and any other QYDM returns null.
                    if (rbxqyfz.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYDM == 23)
                            return OD_SB_Date.YearString;
                        else
                        {
                            if (PublicInfo.Sys_Comp.QYDM == 22)
                            {
                                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    return OD_SB_Date.MonthString;
                                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    return OD_SB_Date.SeasonString;
                                else return OD_SB_Date.YearString;
                            }
                            else
                                return null;
                        }
                    }
                    else
                    {
                        // With rbxqyfz unchecked, CW_YJNBZ 1 gives month and 2 gives season. Every
                        // other value, including 0, gives the year period.
                        if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            return OD_SB_Date.MonthString;
                        else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            return OD_SB_Date.SeasonString;
                        else
                            return OD_SB_Date.YearString;
                    }
                //财务报表小企业附注
                case "财务报表小企业附注":
                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                        return OD_SB_Date.MonthString;
                    else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.YearString;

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
                    return OD_SB_Date.DayString;
                case "关联业务往来报告表":
                    return OD_SB_Date.YearString;
                case "重点税源":
                    string strdateNow = DateTime.Now.ToString("yyyy-MM-dd");
                    // The month is read from the "yyyy-MM-dd" text at offset 5, length 2. Whatever
                    // month that is, both branches return MonthString.
                    switch (int.Parse(strdateNow.Substring(5, 2)))
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                            return OD_SB_Date.MonthString;
                        default:
                            return OD_SB_Date.MonthString;
                    }
                case "委托代征":
                    // This period comes from an OD_SB_Date method call rather than one of its
                    // string properties.
                    return OD_SB_Date.OD_SB_WTDZSKMonth();
                case "扣缴储蓄存款利息所得个人所得税":
                    return OD_SB_Date.MonthString;
            }
            // Names with no case, or cases that fall out of the switch, end here with null.
            return null;
        }
        /// <summary>
        /// 获取申报打包文件名
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetPackFileName(string SZ)
        {
            // Starts empty, so an unmatched name, or 增值税 with an NSRLB other than 1 or 2, returns
            // an empty string rather than null.
            string PackFileName = string.Empty;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            // The name carries the current local date as eight digits, so packs built on different
            // days get different names.
            string datetime = DateTime.Now.ToString("yyyyMMdd");
            switch (SZ)
            {
                case "增值税":
                    // Each name fills a fixed template by replacing NSRSBH and then DATETIME. For
                    // example, 财务报表 with taxpayer ID "ABC" gives SB_CWB_ABC_ followed by the
                    // eight-digit date.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                        PackFileName = "SB_YGZ_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    else if (PublicInfo.Sys_Comp.NSRLB == 2) PackFileName = "SB_XGM_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "增值税预缴税款":
                    PackFileName = "SB_ZYJ_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "消费税":
                    PackFileName = "SB_XFS_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "财务报表":
                    PackFileName = "SB_CWB_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "所得税":
                    // Only the 年报 value of EnumMonthSeasonYear selects the SNB prefix; every other
                    // value uses SJB.
                    if (EnumMonthSeasonYear == EnumMonthSeasonYear.年报)
                        PackFileName = "SB_SNB_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    else
                        PackFileName = "SB_SJB_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime);
                    break;
                case "固定资产加速折旧":
                    PackFileName = "SB_SDG_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "文化事业":
                    PackFileName = "SB_WHS_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "文化扣缴":
                    PackFileName = "SB_WHK_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "废弃电子":
                    PackFileName = "SB_FQD_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
                case "分支机构年报":
                    PackFileName = "SB_FZJ_NSRSBH_DATETIME".Replace("NSRSBH", nsrsbh).Replace("DATETIME", datetime); break;
            }
            // No extension or folder is added here, so the caller receives just the bare name.
            return PackFileName;
        }
        /// <summary>
        /// 获取税种
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSZ(string SZ, string SSSQ)
        {
            // Maps a tax name to a two-digit code string. Some names depend on QYDM or on the
            // length of SSSQ, and unmatched names return null.
            switch (SZ)
            {
                case "增值税": return "10";
                case "增值税预缴税款": return "11";
                case "所得税":
                    // Only the length of SSSQ is checked: four characters give "41" and any other
                    // length gives "40". A null SSSQ would throw NullReferenceException here.
                    if (SSSQ.Length == 4)
                    {
                        return "41";
                    }
                    else
                    {
                        return "40";
                    }
                case "分支机构年报":
                    // QYDM 22 and 23 map to different codes; any other QYDM gives an empty string.
                    // The same pattern repeats for 文化事业 and 文化扣缴.
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                        return "47";
                    else if (PublicInfo.Sys_Comp.QYDM == 23)
                        return "42";
                    else
                        return "";
                case "消费税": return "30";
                case "文化事业":
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                        return "65";
                    else if (PublicInfo.Sys_Comp.QYDM == 23)
                        return "60";
                    else
                        return "";

                case "文化扣缴":
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                        return "66";
                    else if (PublicInfo.Sys_Comp.QYDM == 23)
                        return "62";
                    else
                        return "";
                case "废弃电子": return "61";
                case "财务报表": return "09";
                case "固定资产加速折旧": return "04";
            }
            return null;
        }
        /// <summary>
        /// 获取证件代码
        /// </summary>
        /// <param name="lx"></param>
        /// <param name="mc"></param>
        /// <returns></returns>
        private string HQDM(string lx, string mc)
        {
            // Only the "证件" kind is translated; any other lx returns an empty string without
            // looking at mc.
            if (lx == "证件")
            {
                // The name is trimmed before matching, so " 护照 " still gives "20". A null mc
                // throws NullReferenceException.
                switch (mc.Trim())
                {
                    case "身份证": return "10";
                    case "护照": return "20";
                    case "军官证": return "30";
                    case "组织机构代码证": return "40";
                    case "其他证件": return "90";
                    // An unknown certificate name throws instead of returning a default code, so
                    // callers must handle the exception.
                    default: throw new Exception("找不到对应的代码:" + mc);
                }
            }
            return "";
        }

        private string GetXFS_MCDM(string mc, string type)
        {
            // The list file sits in a fixed subfolder under the application start-up folder. If
            // the file is missing, the method returns an empty string.
            string xfsxml = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_ComLst.xml");
            if (File.Exists(xfsxml))
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver set, the document loads without fetching any external DTDs or
                // entities that it references.
                xml.XmlResolver = null;
                xml.Load(xfsxml);
                // The second child of the document is taken as the root, which matches a file
                // whose first child is the XML declaration.
                XmlNode root = xml.ChildNodes[1];
                foreach (XmlNode node in root.ChildNodes)
                {
                    // Both attribute values and both arguments are trimmed before an exact,
                    // case-sensitive comparison, and the first matching node wins. A child node
                    // without Type or Name attributes would throw NullReferenceException.
                    if (node.Attributes["Type"].Value.Trim() == type.Trim() && node.Attributes["Name"].Value.Trim() == mc.Trim())
                    {
                        return node.Attributes["Code"].Value.Trim();
                    }
                }
            }
            // Reached when the file is missing or no node matches both Type and Name.
            return string.Empty;
        }
        /// <summary>
        /// 获取类型代码
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetLXSZ(string SZ, string SSSQ)
        {
            switch (SZ)
            {
                case "增值税":
                    // Any NSRLB other than 1, including 0, gives "2".
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        return "1";
                    }//一般纳
                    else
                    {
                        return "2";//小规模
                    }
                case "增值税预缴税款": return "3";//鉴别代码
                case "所得税":
                    // As in GetSZ, a four-character SSSQ selects the annual type stored on
                    // Sys_Comp, and any other length selects the prepayment type. The value is
                    // returned as stored, so it may be null or empty.
                    if (SSSQ.Length == 4)
                    {
                        return PublicInfo.Sys_Comp.QYSDSNLB;
                    }
                    else
                    {
                        return PublicInfo.Sys_Comp.QYSDSYJLB;
                    }
                case "分支机构年报": return "A";//分支机构年报
                case "固定资产加速折旧": return "405";//固定资产加速折旧
                case "消费税":
                    // XF_LB values not listed here, such as 6, break out of the switch and return
                    // null.
                    if (PublicInfo.Sys_Comp.XF_LB == 0)
                    {
                        return "0";//消费税 （代扣代缴）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 1)
                    {
                        return "1";//消费税（成品油）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 2)
                    {
                        return "2";//消费税（烟）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 3)
                    {
                        return "3";//消费税（卷烟批发）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 4)
                    {
                        return "4";//消费税（小汽车）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 5)
                    {
                        return "3";//消费税（卷烟批发）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 7)
                    {
                        return "7";//消费税（电池）
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 8)
                    {
                        return "8";//消费税（其他）
                    }
                    break;
                case "文化事业": return "10";//文化事业建设费
                case "文化扣缴": return "12";//文化事业建设费（代扣代缴）
                case "废弃电子": return "11";//废弃电子 
                case "财务报表":
                    // CW_LB 2, or any value not listed, breaks out and returns null.
                    if (PublicInfo.Sys_Comp.CW_LB == 0)
                    {
                        return "913";//总机构（境内）
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 1)
                    {
                        return "911";//小企业会计准则
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 3)
                    {
                        return "914";//保险公司会计制度及分公司／分支机构
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 4)
                    {
                        return "915";//上市公司及非上市金融保险企业企业会计准则
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 5)
                    {
                        return "917";//股票发行企业2007年执行会计准则
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 6)
                    {
                        return "916";//2007年执行会计准则
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 8)
                    {
                        return "918";//银行2009年执行的新会计准则
                    }
                    else if (PublicInfo.Sys_Comp.CW_LB == 7)
                    {
                        // CW_LB 7 is the only category whose code comes from the form's radio
                        // buttons; if neither is checked, the method falls through to null.
                        if (rbxqy.Checked)
                        {
                            return "911";//小企业会计准则
                        }
                        else if (rbxqyfz.Checked)
                        {
                            return "912";//分支机构
                        }
                    }
                    break;
            }
            return null;
        }
        #region 窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SB_Declare_Load(object sender, EventArgs e)
        {
            this.Text = "纳税申报";
            // Turning off automatic column generation means the grids show only their
            // designer-defined columns when a data source is bound.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Both panels start hidden; other code is expected to show them when a tax type needs
            // them.
            pnlMonthSeasonYear.Visible = false;
            pnlcwbbxqy.Visible = false;

            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            // Processes pending window messages so the cleared status text and the zeroed progress
            // bar repaint before anything slower runs.
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion

    }
}
