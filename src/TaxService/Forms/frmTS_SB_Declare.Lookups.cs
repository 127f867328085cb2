/*
 * Turns a tax-type label into the codes, pack file names and industry checks that the declaration
 * form needs, and prepares the form when it is loaded and first shown. Most lookups are switch
 * statements on the same Chinese labels, and the set of labels differs from method to method. A
 * label one lookup knows can therefore give null or an empty string in another. Pd_hy queries
 * registration rows through BLLInstance and compares their HY_DM with the company's HYDM, while
 * GetLXSZ and GetPackFileName also read PublicInfo.Sys_Comp and the form's own state. On Shown,
 * the preset EnumTS_SB_SZ chooses the label and locks the tax-type combo box, and only an
 * unmatched value leaves it open for the user.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Public;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using PublicInfo = Pelbevio.eTax.Common.Model.PublicInfo;

    public partial class frmTS_SB_Declare : Form
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal in the filter strings built by
        /// Pd_hy. Convert.ToString turns a null object into an empty string, and each single quote
        /// is doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns "1" when the company's HYDM differs from the HY_DM on its registration row for
        /// the tax type SZ, "0" when they match, and null for any label not listed. Each branch
        /// filters on the company's G3_djxh and on ZSDLFS_DM = '0' and YXBZ = 'Y'; only the ZSXM_DM
        /// condition changes. For example, HYDM "A" against a first row with HY_DM "A" gives "0",
        /// and against HY_DM "B" gives "1".
        /// </summary>
        private string Pd_hy(string SZ)
        {
            string HY_DM = "";
            string isValid = "";
            switch (SZ)
            {
                case "附加税费":
                {
                    // This branch accepts any of three ZSXM_DM codes in one query, so the first
                    // row returned decides the result whichever code it carries.
                    IList<TS_SFZRDXXB> modelList = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM  in('10109','30203','30216')   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    // Both paths through the body end in break, so only the first row is examined.
                    // With no rows the body never runs and isValid keeps its initial empty string,
                    // which is neither "1" nor "0".
                    for (int i = 0; i <= (modelList.Count() - 1); i++)
                    {
                        try
                        {
                            // A null HY_DM makes ToString throw, and the catch turns that into an
                            // empty code.
                            HY_DM = modelList[i].HY_DM.ToString();
                        }
                        catch
                        {
                            HY_DM = "";
                        }
                        // The comparison is ordinal and untrimmed, so a code that differs only by
                        // surrounding spaces counts as a mismatch and gives "1".
                        if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                        {
                            isValid = "1";
                            break;
                        }
                        isValid = "0";
                        break;
                    }
                    return isValid;
                }
                case "资源税":
                {
                    // From here on each branch reads list[0] directly. An empty result makes the
                    // indexer throw, and the catch sets HY_DM to empty. The result is then "1"
                    // unless the company's HYDM is itself empty.
                    IList<TS_SFZRDXXB> list2 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10107'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list2[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        isValid = "1";
                    }
                    else
                    {
                        isValid = "0";
                    }
                    return isValid;
                }
                case "印花税":
                {
                    IList<TS_SFZRDXXB> list3 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10111'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list3[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        isValid = "1";
                    }
                    else
                    {
                        isValid = "0";
                    }
                    return isValid;
                }
                case "土地增值税":
                {
                    // Unlike the other branches, this one also narrows the item code with a LIKE
                    // prefix on zspm_dm, so only items whose code starts with 1011305 are
                    // compared.
                    IList<TS_SFZRDXXB> list4 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and zsxm_dm = '10113' and zspm_dm like '1011305%'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list4[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        return "1";
                    }
                    return "0";
                }
                case "烟叶税":
                {
                    IList<TS_SFZRDXXB> list5 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10120'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list5[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        return "1";
                    }
                    return "0";
                }
                case "耕地占用税":
                {
                    IList<TS_SFZRDXXB> list6 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10118'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list6[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        return "1";
                    }
                    return "0";
                }
                case "政府基金（费）-其他":
                {
                    // Two ZSXM_DM codes are accepted here, and as in the first branch only the
                    // first row returned is compared.
                    IList<TS_SFZRDXXB> list7 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM in ('30299','39900')   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list7[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        return "1";
                    }
                    return "0";
                }
                case "政府基金（费）-残疾人就业保障金":
                {
                    IList<TS_SFZRDXXB> list8 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '30218'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list8[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        return "1";
                    }
                    return "0";
                }
                case "所得税":
                {
                    IList<TS_SFZRDXXB> list9 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10104'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' ");
                    try
                    {
                        HY_DM = list9[0].HY_DM.ToString();
                    }
                    catch
                    {
                        HY_DM = "";
                    }
                    if (PublicInfo.Sys_Comp.HYDM.ToString() != HY_DM)
                    {
                        return "1";
                    }
                    return "0";
                }
            }
            // A label outside the cases gets null rather than "0" or "1", so callers must treat
            // null as "no check applies".
            return null;
        }

        /// <summary>
        /// Builds the base name of a declaration pack by replacing NSRSBH and DATETIME in a
        /// per-label template with the company's taxpayer number and today's date. For taxpayer
        /// number 123, 营业税 gives SB_YYS_123_ followed by the eight-digit date.
        /// </summary>
        private string GetPackFileName(string SZ)
        {
            string PackFileName = string.Empty;
            string strNsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            // The date uses the local clock with yyyyMMdd, so two packs of one type made on the
            // same day get the same name.
            string strNow = DateTime.Now.ToString("yyyyMMdd");
            switch (SZ)
            {
                case "营业税":
                    // NSRSBH is replaced first, so the template's DATETIME token is still intact
                    // when the second Replace runs.
                    PackFileName = "SB_YYS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "附加税费":
                    PackFileName = "SB_CJS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "资源税":
                    PackFileName = "SB_ZYS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "房产税":
                    PackFileName = "SB_FCS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "土地使用税":
                    PackFileName = "SB_TDSYS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "土地增值税":
                    PackFileName = "SB_TDZZS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "印花税":
                    PackFileName = "SB_YHS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "烟叶税":
                    PackFileName = "SB_YANYS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "车船税":
                    PackFileName = "SB_CCS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "车船税代收代缴":
                    // This template has an extra DKDJ segment, so its name does not collide with
                    // the plain 车船税 pack made the same day.
                    PackFileName = "SB_CCS_DKDJ_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "耕地占用税":
                    PackFileName = "SB_GDZYS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "契税":
                    PackFileName = "SB_QS_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "文化事业建设费":
                    PackFileName = "SB_WHSYJSF_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "政府基金（费）-其他":
                    PackFileName = "SB_TYSB_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "政府基金（费）-残疾人就业保障金":
                    PackFileName = "SB_CBJ_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "委托代征":
                    PackFileName = "SB_WTDZ_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "代扣代缴":
                    PackFileName = "SB_DKJK_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "财务报表":
                    PackFileName = "SB_CWBB_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "所得税":
                    // Only annual filing picks the SNB template. Monthly and quarterly filing both
                    // fall to SJB.
                    if (this.EnumMonthSeasonYear == EnumMonthSeasonYear.按年申报)
                    {
                        PackFileName = "SB_SNB_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    }
                    else
                    {
                        PackFileName = "SB_SJB_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    }
                    return PackFileName;

                case "环保税申报表（A表）":
                    PackFileName = "SB_HBS_A_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "环保税申报表（B表）":
                    PackFileName = "SB_HBS_B_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "非税收入通用申报":
                    PackFileName = "SB_FSSR_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;

                case "石油特别收益金申报":
                    PackFileName = "SB_FSSR_SY_NSRSBH_DATETIME".Replace("NSRSBH", strNsrsbh).Replace("DATETIME", strNow);
                    return PackFileName;
            }
            // Labels without a template, such as 分支机构年报, return the empty string, not null.
            return PackFileName;
        }

        /// <summary>
        /// Maps a tax-type label to the code string used for that declaration, and returns null for
        /// unknown labels. 环保税申报表（B表） has no case here, although GetPackFileName and GetLXSZ both
        /// handle it.
        /// </summary>
        private string GetSZ(string SZ, string SSSQ)
        {
            switch (SZ)
            {
                case "营业税":
                    return "10103";

                case "附加税费":
                    return "10109";

                case "资源税":
                    return "10107";

                case "房产税":
                    return "10110";

                case "土地使用税":
                    return "10112";

                case "土地增值税":
                    return "10113";

                case "印花税":
                    return "10111";

                case "车船税":
                    return "10114";

                case "车船税代收代缴":
                    return "10115";

                case "烟叶税":
                    return "10120";

                case "耕地占用税":
                    return "10118";

                case "契税":
                    return "10119";

                case "文化事业建设费":
                    return "10126";

                case "政府基金（费）-其他":
                    return "10100";

                case "政府基金（费）-残疾人就业保障金":
                    return "30218";

                case "委托代征":
                    return "10128";

                case "代扣代缴":
                    return "10127";

                case "所得税":
                    // The period string's length alone picks the code: four characters give "41",
                    // and any other length, such as six, gives "40". A null SSSQ would throw here.
                    if (SSSQ.Length == 4)
                    {
                        return "41";
                    }
                    return "40";

                case "分支机构年报":
                    // This label is matched only here and not by GetPackFileName or GetLXSZ.
                    return "42";

                case "财务报表":
                    return "09";

                case "环保税申报表（A表）":
                    return "10121";

                case "非税收入通用申报":
                    return "30149";

                case "石油特别收益金申报":
                    return "30710";
            }
            return null;
        }

        /// <summary>
        /// Converts a name of type lx into its code. Only the lx value "证件" is handled, and mc is
        /// trimmed before it is matched.
        /// </summary>
        private string HQDM(string lx, string mc)
        {
            if (lx == "证件")
            {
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
                }
                // An unknown certificate name stops the caller with an exception whose message
                // carries the name, instead of returning a blank code.
                throw new Exception("找不到对应的代码:" + mc);
            }
            // Any lx other than "证件" returns an empty string without looking at mc.
            return "";
        }

        /// <summary>
        /// Looks up the Code attribute of the first entry in the shared code-list XML whose Type
        /// and Name attributes equal type and mc after trimming. It returns an empty string when
        /// the file is missing or nothing matches.
        /// </summary>
        private string GetXFS_MCDM(string mc, string type)
        {
            // The path is relative to the executable's folder, not the working directory, and the
            // file is read again on every call.
            string dmPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            if (File.Exists(dmPath))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(dmPath);
                // ChildNodes[1] is the document's second top-level node, so the file must have one
                // node, such as the XML declaration, before the list element. Every child of that
                // element must carry Type and Name attributes, or the lookup below throws.
                IEnumerator enumerator = xmldoc.ChildNodes[1].ChildNodes.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        XmlNode xmlNode = (XmlNode)enumerator.Current;
                        // Matching is exact and case-sensitive after trimming both sides, and the
                        // first matching entry wins if names repeat.
                        if (!((xmlNode.Attributes["Type"].Value.Trim() == type.Trim()) && (xmlNode.Attributes["Name"].Value.Trim() == mc.Trim())))
                        {
                            continue;
                        }
                        return xmlNode.Attributes["Code"].Value.Trim();
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, in the same way a
                    // foreach loop would, whether the loop returns early or ends.
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps a tax-type label to a second code string for the declaration. For 所得税 and 财务报表 the
        /// value comes from company settings or the form's radio buttons rather than a constant,
        /// and unknown labels return null.
        /// </summary>
        private string GetLXSZ(string SZ, string SSSQ)
        {
            switch (SZ)
            {
                case "营业税":
                    return "203";

                case "附加税费":
                    return "209";

                case "资源税":
                    return "207";

                case "房产税":
                    return "210";

                case "土地使用税":
                    return "212";

                case "土地增值税":
                    return "213";

                case "印花税":
                    return "211";

                case "烟叶税":
                    return "220";

                case "车船税":
                    return "214";

                case "车船税代收代缴":
                    return "215";

                case "耕地占用税":
                    return "218";

                case "契税":
                    return "219";

                case "文化事业建设费":
                    return "226";

                case "政府基金（费）-其他":
                    return "225";

                case "政府基金（费）-残疾人就业保障金":
                    return "229";

                case "委托代征":
                    return "228";

                case "代扣代缴":
                    return "227";

                case "环保税申报表（A表）":
                    return "300";

                case "环保税申报表（B表）":
                    return "301";

                case "非税收入通用申报":
                    return "303";

                case "石油特别收益金申报":
                    return "304";

                case "所得税":
                    // A four-character period takes the company's QYSDSNLB, and any other length
                    // takes QYSDSYJLB. Both are returned as stored, so an empty setting passes
                    // through unchanged.
                    if (SSSQ.Length == 4)
                    {
                        return PublicInfo.Sys_Comp.QYSDSNLB;
                    }
                    return PublicInfo.Sys_Comp.QYSDSYJLB;

                case "财务报表":
                    // The code is chosen by the company's accounting category, not by SSSQ. A
                    // category without a case falls out of this inner switch and returns null at
                    // the end of the branch.
                    switch (PublicInfo.Sys_Comp.CW_LB)
                    {
                        case EnumCW_LB.企业会计准则:
                            return "913";

                        case EnumCW_LB.小企业会计准则:
                            return "911";

                        case EnumCW_LB.企业会计制度:
                            return "914";

                        case EnumCW_LB.民间非营利组织会计制度:
                            return "915";

                        case EnumCW_LB.政府会计制度:
                            return "917";

                        case EnumCW_LB.医院会计制度:
                            return "916";

                        case EnumCW_LB.企业师范行业会计核算办法:
                            return "918";

                        case EnumCW_LB.企业铁路运输行业会计核算办法:
                            return "919";

                        case EnumCW_LB.商业银行会计核算办法:
                            return "920";

                        case EnumCW_LB.金融企业会计核算办法:
                            return "921";

                        case EnumCW_LB.证券行业会计核算办法:
                            return "922";

                        case EnumCW_LB.期货行业会计核算办法:
                            return "923";

                        case EnumCW_LB.保险行业会计核算办法:
                            return "924";

                        case EnumCW_LB.投资基金公司行业会计核算办法:
                            return "925";

                        case EnumCW_LB.贷款公司行业会计核算办法:
                            return "926";

                        case EnumCW_LB.典当行行业会计核算办法:
                            return "927";

                        case EnumCW_LB.融资担保企业会计核算办法:
                            return "928";

                        case EnumCW_LB.小额贷款公司会计核算办法:
                            return "929";

                        case EnumCW_LB.农村信用社会计核算办法:
                            return "930";

                        case EnumCW_LB.村镇银行会计核算办法:
                            return "931";

                        case EnumCW_LB.商业保理企业会计核算办法:
                            return "932";

                        case EnumCW_LB.对外经济合作企业财务会计制度:
                            return "933";

                        case EnumCW_LB.担保企业会计处理规定:
                            return "934";

                        case EnumCW_LB.盐业管理企业会计核算办法:
                            return "935";

                        case EnumCW_LB.节能服务公司会计核算办法:
                            return "936";

                        case EnumCW_LB.全球金融行业会计核算办法:
                            return "937";

                        case EnumCW_LB.新准则银行:
                            return "938";

                        case EnumCW_LB.新准则证券:
                            return "939";

                        case EnumCW_LB.财政所会计制度:
                            return "940";

                        case EnumCW_LB.专业合作社会计准则:
                            return "941";

                        case EnumCW_LB.小额贷款公司会计准则:
                            return "942";

                        case EnumCW_LB.小额贷款公司章程:
                            return "943";

                        case EnumCW_LB.担保企业会计准则:
                            return "944";

                        case EnumCW_LB.典当行会计准则:
                            return "945";

                        case EnumCW_LB.企业类医院:
                            // Hospital companies choose between two report forms with the radio
                            // buttons. radioXqyReport gives "911", the same code as 小企业会计准则, and
                            // radioXqyfzReport gives "912".
                            if (this.radioXqyReport.Checked)
                            {
                                return "911";
                            }
                            if (this.radioXqyfzReport.Checked)
                            {
                                return "912";
                            }
                            // With neither radio button checked there is no code, and null is
                            // returned.
                            return null;
                    }
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Resets the form to a neutral state before it appears: the panels for filing period and
        /// hospital report choice are hidden, and the status text and progress bar are cleared.
        /// </summary>
        private void frmTS_SB_Declare_Load(object sender, EventArgs e)
        {
            this.Text = "纳税申报";
            // With auto generation off, the grids show only the columns defined on the form,
            // whatever properties their bound objects have.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            this.pnlMonthSeasonYear.Visible = false;
            this.pnlcwbbxqy.Visible = false;
            this.tsslInfo.Text = string.Empty;
            this.tspbInfo.Value = 0;
            // Lets pending paint messages run so the cleared status bar shows before any slower
            // work starts.
            Application.DoEvents();
        }

        /// <summary>
        /// Finishes setup once the form is visible. It drops two tab pages, runs LoadSBJCXX and
        /// LoadRA, and then uses EnumTS_SB_SZ to preselect the tax type.
        /// </summary>
        private void frmTS_SB_Declare_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            this.tabControl1.TabPages.Remove(this.tabPage1);
            this.tabControl1.TabPages.Remove(this.tabPage2);
            this.LoadSBJCXX("");
            this.LoadRA();
            // The combo box is disabled before a preset label is chosen, so a preset value stays
            // locked. Only the final line, reached when no case matches, turns it back on.
            this.cmbShuizhong.Enabled = false;
            EnumTS_SB_SZLB ts_sb_sz = this.EnumTS_SB_SZ;
            // The two switches are split on where an enum value falls relative to 委托代征. This
            // depends on the enum's numeric order, so adding or reordering members can move a
            // value into the other switch.
            if (ts_sb_sz <= EnumTS_SB_SZLB.委托代征)
            {
                switch (ts_sb_sz)
                {
                    case EnumTS_SB_SZLB.所得税:
                        this.cmbShuizhong.SelectedItem = "所得税";
                        if (this.EnumMonthSeasonYear == EnumMonthSeasonYear.按月申报)
                        {
                            this.rbMonth.Checked = true;
                        }
                        else if (this.EnumMonthSeasonYear == EnumMonthSeasonYear.按季申报)
                        {
                            this.rbSeason.Checked = true;
                        }
                        else
                        {
                            this.rbYear.Checked = true;
                        }
                        // Setting Checked raises CheckedChanged only when the value actually
                        // changes. Calling the handler directly makes its logic run even when the
                        // wanted button was already checked, so it may run twice.
                        this.rbMonthSeasonYear_CheckedChanged(null, null);
                        return;

                    case EnumTS_SB_SZLB.财务报表:
                    {
                        this.cmbShuizhong.SelectedItem = "财务报表";
                        // Hospital companies get the first report form checked and the other
                        // disabled, so GetLXSZ gives "911" for them unless the buttons change
                        // later.
                        if (PublicInfo.Sys_Comp.CW_LB == EnumCW_LB.企业类医院)
                        {
                            this.radioXqyReport.Checked = true;
                            this.radioXqyfzReport.Enabled = false;
                        }
                        return;
                    }
                    case EnumTS_SB_SZLB.委托代征申报:
                        // 委托代征申报 selects the same label as 委托代征, so both presets lead to the same
                        // lookup results.
                        this.cmbShuizhong.SelectedItem = "委托代征";
                        return;

                    case EnumTS_SB_SZLB.政府基金费其他:
                        this.cmbShuizhong.SelectedItem = "政府基金（费）-其他";
                        return;

                    case EnumTS_SB_SZLB.营业税:
                        this.cmbShuizhong.SelectedItem = "营业税";
                        return;

                    case EnumTS_SB_SZLB.资源税:
                        this.cmbShuizhong.SelectedItem = "资源税";
                        return;

                    case EnumTS_SB_SZLB.附加税费:
                        this.cmbShuizhong.SelectedItem = "附加税费";
                        return;

                    case EnumTS_SB_SZLB.房产税:
                        this.cmbShuizhong.SelectedItem = "房产税";
                        return;

                    case EnumTS_SB_SZLB.印花税:
                        this.cmbShuizhong.SelectedItem = "印花税";
                        return;

                    case EnumTS_SB_SZLB.土地使用税:
                        this.cmbShuizhong.SelectedItem = "土地使用税";
                        return;

                    case EnumTS_SB_SZLB.土地增值税:
                        this.cmbShuizhong.SelectedItem = "土地增值税";
                        return;

                    case EnumTS_SB_SZLB.车船税:
                        this.cmbShuizhong.SelectedItem = "车船税";
                        return;

                    case EnumTS_SB_SZLB.车船税代收代缴:
                        this.cmbShuizhong.SelectedItem = "车船税代收代缴";
                        return;

                    case EnumTS_SB_SZLB.耕地占用税:
                        this.cmbShuizhong.SelectedItem = "耕地占用税";
                        return;

                    case EnumTS_SB_SZLB.契税:
                        this.cmbShuizhong.SelectedItem = "契税";
                        return;

                    case EnumTS_SB_SZLB.烟叶税:
                        this.cmbShuizhong.SelectedItem = "烟叶税";
                        return;

                    case EnumTS_SB_SZLB.文化事业建设费:
                        this.cmbShuizhong.SelectedItem = "文化事业建设费";
                        return;

                    case EnumTS_SB_SZLB.代扣代缴:
                        this.cmbShuizhong.SelectedItem = "代扣代缴";
                        return;

                    case EnumTS_SB_SZLB.委托代征:
                        this.cmbShuizhong.SelectedItem = "委托代征";
                        return;

                    case EnumTS_SB_SZLB.环保税申报表:
                        this.cmbShuizhong.SelectedItem = "环保税申报表（A表）";
                        return;
                }
            }
            else
            {
                // Values beyond 委托代征 in the enum are handled here. A value missing from both
                // switches reaches the line below.
                switch (ts_sb_sz)
                {
                    case EnumTS_SB_SZLB.政府基金费残疾人就业保障金:
                        this.cmbShuizhong.SelectedItem = "政府基金（费）-残疾人就业保障金";
                        return;

                    case EnumTS_SB_SZLB.环保税申报表B表:
                        this.cmbShuizhong.SelectedItem = "环保税申报表（B表）";
                        return;

                    case EnumTS_SB_SZLB.非税收入:
                        this.cmbShuizhong.SelectedItem = "非税收入通用申报";
                        return;

                    case EnumTS_SB_SZLB.石油特别收益金:
                        this.cmbShuizhong.SelectedItem = "石油特别收益金申报";
                        return;
                }
            }
            // Only a preset that matched no case gets here, and the user may then choose the tax
            // type.
            this.cmbShuizhong.Enabled = true;
        }
    }
}
