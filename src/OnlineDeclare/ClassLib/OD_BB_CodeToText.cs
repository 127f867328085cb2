/*
 * Converts code values used by declaration screens into display text, and in a few methods display
 * text back into codes, using static switch statements keyed on the argument. Nothing is cached
 * between calls, and OD_SD_Comlst_ZYS_CS builds a fresh five-element array on every call. Three
 * pairs run in opposite directions: OD_SB_SBFS with OD_SB_SBFS_C, OD_SB_ZFBZ with
 * OD_SB_COVERTyORn, and OD_SB_PZZLDM with OD_SB_ChPZZLDM. An entry added to one side of a pair has
 * to be added to the other for a round trip to work. The nine-digit keys of OD_DM_ZSPM,
 * OD_DM_ZSPM_LB and OD_SD_Comlst_GDZYS_ZSPM start with five-digit item codes that OD_SB_ZFXMDM
 * also names, which links those tables. A miss usually gives an empty string, but some methods
 * return a fixed name, "0", a default array or a default date instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// Static lookup tables that turn declaration code values into display names, and a few back
    /// into codes. Every member is a pure function of its argument except OD_ZSPMDMToMC_ByXML,
    /// which reads its list through the BLL factory, and get_rq, which parses and formats dates.
    /// </summary>
    public class OD_BB_CodeToText
    {
        /// <summary>
        /// Maps a taxpayer type code to its name. The input is trimmed first, so " 1 " matches "1".
        /// A null argument throws on Trim before any check runs, and any unknown code gives an
        /// empty string.
        /// </summary>
        public static string OD_ZZ_NSLXMC(string strDM)
        {
            // Trim removes whitespace from both ends, including a trailing tab or line break, but
            // leaves inner characters alone. So "1" followed by a tab matches "1", while "01" or
            // "1 1" fall through to the empty result.
            string text = strDM.Trim();
            // Trim never returns null, so this test is always true. A null argument has already
            // thrown at the line above.
            if (text != null)
            {
                // A string switch uses ordinal, case-sensitive equality. Only the exact texts "1",
                // "2" and "3" reach a case, and the order of the cases does not matter.
                switch (text)
                {
                    case "1":
                        return "一般纳税人";
                    case "2":
                        return "小规模纳税人";
                    // Codes "2" and "3" both give names that begin with 小规模, but the names are
                    // different strings. A caller that compares the result with "小规模纳税人"
                    // recognises only code "2".
                    case "3":
                        return "小规模定期定额户";
                }
            }
            // Reached for any other code. This includes an argument made only of whitespace, which
            // trims to an empty string and matches no case.
            return string.Empty;
        }
        /// <summary>
        /// Maps a registration type code to its name. This table is a shorter list than
        /// OD_DM_DJZCLX: codes such as 161–166, 253, 255, 290, 390, 411–433 and 510 and up fall
        /// through to an empty string here but have names there.
        /// </summary>
        public static string OD_ZZ_DJLXMC(string strDM)
        {
            // A padded code such as " 110 " matches after trimming. The codes are compared as
            // text, though, so "0110" or "110.0" give an empty string.
            string text = strDM.Trim();
            if (text != null)
            {
                switch (text)
                {
                    // The round codes 100, 200, 300 and 400 return the group's own name, and their
                    // children share the first digit. A parent code is therefore valid input here
                    // and is not replaced by any child.
                    case "100":
                        return "内资企业";
                    case "110":
                        return "国有企业";
                    case "120":
                        return "集体企业";
                    case "130":
                        return "股份合作企业";
                    case "140":
                        return "联营企业";
                    case "141":
                        return "国有联营企业";
                    case "142":
                        return "集体联营企业";
                    case "143":
                        return "国有与集体联营企业";
                    case "149":
                        return "其他联营企业";
                    case "150":
                        return "有限责任公司";
                    case "151":
                        return "国有独资公司";
                    case "159":
                        return "其他有限责任公司";
                    case "160":
                        return "股份有限公司";
                    case "170":
                        return "私营企业";
                    case "171":
                        return "私营独资企业";
                    case "172":
                        return "私营合伙企业";
                    case "173":
                        return "私营有限责任公司";
                    case "174":
                        return "私营股份有限公司";
                    case "190":
                        return "其他内资企业";
                    // The 2xx names carry the （港澳台商） marker or the 港澳台 characters. The matching
                    // 3xx codes, for example 210 and 310, give the plain foreign-investment names.
                    case "200":
                        return "港、澳、台商投资企业";
                    case "210":
                        return "（港澳台商）合资经营企业";
                    case "220":
                        return "（港澳台商）合作经营企业";
                    case "230":
                        return "（港澳台商）独资经营公司";
                    case "240":
                        return "（港澳台商）投资股份有限公司";
                    case "250":
                        return "（港澳台商）外国企业";
                    case "251":
                        return "（港澳台商）外企常驻代表机构";
                    case "252":
                        return "（港澳台商）提供劳务承包工程作业企业";
                    case "254":
                        return "（港澳台商）国际运输企业";
                    case "259":
                        return "其他港澳台商外国企业";
                    case "300":
                        return "外商投资企业";
                    case "310":
                        return "中外合资经营企业";
                    case "320":
                        return "中外合作经营企业";
                    case "330":
                        return "外资企业";
                    case "340":
                        return "外商投资股份有限公司";
                    case "350":
                        return "外国企业";
                    case "351":
                        return "外国企业常驻代表机构";
                    case "352":
                        return "提供劳务、承包工程作业企业";
                    // The 35x run here has no 353 or 355, although OD_DM_DJZCLX names both. Those
                    // two codes therefore return an empty string from this method only.
                    case "354":
                        return "国际运输企业";
                    case "359":
                        return "其他外国企业";
                    case "400":
                        return "个体经营";
                    case "410":
                        return "个体工商户";
                    case "420":
                        return "个人合伙";
                    case "430":
                        return "个人";
                    case "440":
                        return "个人独资企业";
                }
            }
            // For each code that both tables share, this method and OD_DM_DJZCLX return the same
            // text. Switching a caller to the fuller table only changes results for codes that end
            // here.
            return string.Empty;
        }
        /// <summary>
        /// Maps the two-digit product code ("01" to "05") to a product name. Leading zeros matter:
        /// "1" does not match "01" and gives an empty string.
        /// </summary>
        public static string OD_FQ_CLJJSBB(string strDM)
        {
            // After trimming, the two characters must match exactly. " 01 " works, but "1" and
            // "001" do not.
            string text = strDM.Trim();
            if (text != null)
            {
                switch (text)
                {
                    // The five codes run from 01 to 05 without gaps, so "00" and "06" reach the
                    // empty-string return below.
                    case "01":
                        return "电视机";
                    case "02":
                        return "电冰箱";
                    case "03":
                        return "洗衣机";
                    case "04":
                        return "房间空调器";
                    case "05":
                        return "微型计算机";
                }
            }
            // An empty result means the code is not one of the five. The method has no other way
            // to report a miss.
            return string.Empty;
        }
        /// <summary>
        /// Maps a cigarette source code to its name. Unlike most lookups here, an unknown code
        /// returns "其他" rather than an empty string. Callers therefore cannot tell an unknown code
        /// from "04".
        /// </summary>
        public static string OD_XF_JYPF_NSSBPFMXB_JYLXMC(string strCode)
        {
            // Trim is the first call, so a null argument throws NullReferenceException rather than
            // reaching the "其他" fallback at the end.
            string text = strCode.Trim();
            if (text != null)
            {
                switch (text)
                {
                    // Keys keep their leading zero, so "1" is not "01". It reaches the fallback
                    // and is displayed as "其他" instead of 国产卷烟.
                    case "01":
                        return "国产卷烟";
                    case "02":
                        return "进口卷烟";
                    case "03":
                        return "罚没卷烟";
                    case "04":
                        return "其他";
                }
            }
            // The fallback is the same text as case "04". Any unmatched or blank code displays as
            // that category.
            return "其他";
        }
        /// <summary>
        /// Maps a cigarette class code "01" to "05" to its class name. An unknown code returns the
        /// literal "0", not an empty string, so a caller that tests for empty will treat it as a
        /// valid name.
        /// </summary>
        public static string OD_XF_JYPF_NSSBPFMXB_JYLBMC(string strCode)
        {
            // A blank argument trims to "" and falls to the "0" return, the same result as an
            // unknown code.
            string text = strCode.Trim();
            if (text != null)
            {
                switch (text)
                {
                    // Classes run from 01 to 05. "06", "00" and "1" all return "0".
                    case "01":
                        return "一类卷烟";
                    case "02":
                        return "二类卷烟";
                    case "03":
                        return "三类卷烟";
                    case "04":
                        return "四类卷烟";
                    case "05":
                        return "五类卷烟";
                }
            }
            // The "0" fallback is a value a caller can see. Changing it to string.Empty would
            // change what callers receive for unmatched codes.
            return "0";
        }
        /// <summary>
        /// Maps a declaration method code to its name. OD_SB_SBFS_C holds the same pairs in
        /// reverse. When a pair is added here, add it there too, or the round trip returns an empty
        /// string.
        /// </summary>
        public static string OD_SB_SBFS(string strDM)
        {
            // The trimmed text is used only as the switch value. A null argument throws before any
            // case is tested, and a blank one reaches the default.
            switch (strDM.Trim())
            {
                // The codes come in tens: 10, 20, 30 to 36, 40, 50, 60, 70 and 90. Codes such as
                // 80, 37 or 00 have no case and return an empty string.
                case "32":
                    return "网上申报";
                case "10":
                    return "直接(上门)申报";
                case "20":
                    return "邮寄申报";
                // 30 has its own name, and 31 to 36 follow it as separate codes with their own
                // names. 30 is not used as a fallback for any of them.
                case "30":
                    return "数据电文申报";
                case "31":
                    return "电话申报";
                case "33":
                    return "IC卡申报";
                case "34":
                    return "介质申报";
                case "35":
                    return "EDI申报";
                case "36":
                    return "触摸屏自助申报";
                case "40":
                    return "代理申报";
                case "50":
                    return "简易申报";
                case "60":
                    return "简并征期";
                case "70":
                    return "以征代报";
                // 90 gives the catch-all name in this table, but an unknown code does not map to
                // it. An unknown code gives an empty string.
                case "90":
                    return "其他申报方式";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Turns the flag "Y"/"N" into "是"/"否". The match is case-sensitive, so "y" gives an empty
        /// string. OD_SB_COVERTyORn is the reverse.
        /// </summary>
        public static string OD_SB_ZFBZ(string strDM)
        {
            // Only leading and trailing whitespace is removed. "Yes", "1" and lower-case letters
            // are not converted.
            string text = strDM.Trim();
            if (text != null)
            {
                if (text == "Y")
                {
                    return "是";
                }
                if (text == "N")
                {
                    return "否";
                }
            }
            // Blank input ends here as well, so an empty result covers both a missing flag and an
            // unrecognised one.
            return string.Empty;
        }
        /// <summary>
        /// Maps a form type code to its form name. OD_SB_ChPZZLDM is the reverse table, but the two
        /// are not one-to-one: the reverse also accepts extra aliases that lead to the same code.
        /// </summary>
        public static string OD_SB_PZZLDM(string strDM)
        {
            // The ten-character key is compared ordinally. The BDA prefix must be upper-case and
            // no inner spaces are allowed, so "bda0610606" returns an empty string.
            switch (strDM.Trim())
            {
                // BDA0610606, BDA0610611 and BDA0610865 are the VAT entries. Their names carry no
                // 《》 marks, unlike most forms further down.
                case "BDA0610606":
                    return "增值税一般纳税人";
                case "BDA0610611":
                    return "增值税小规模";
                case "BDA0610865":
                    return "增值税预缴税款";
                // BDA0611033 and BDA0610756 differ only by the "，2015版" inside the last bracket.
                // The names are distinct strings, so each maps back to its own code in
                // OD_SB_ChPZZLDM.
                case "BDA0611033":
                    return "企业所得税（查账征收）月季度预缴纳税申报表（A类）";
                case "BDA0610756":
                    return "企业所得税（查账征收）月季度预缴纳税申报表（A类，2015版）";
                // The name given here for BDA0610994 is the 2018 wording. The reverse table
                // accepts both this text and the shorter "（A类）" text for the same code, so either
                // name maps back to BDA0610994.
                case "BDA0610994":
                    return "中华人民共和国企业所得税年度纳税申报表（A类，2018版）";
                // BDA0610068's name has no 《》 marks. BDA0610922 further down has a similar name
                // that is wrapped in 《》. The two are separate codes.
                case "BDA0610068":
                    return "中华人民共和国企业年度关联业务往来报告表";
                case "BDA0610764":
                    return "企业所得税（核定征收）月季度预缴纳税申报表（B类，2015版）";
                // BDA0610764 and BDA0611038 are a second pair that differ only in "，2015版", like
                // the A-class pair above.
                case "BDA0611038":
                    return "企业所得税（核定征收）月季度预缴纳税申报表（B类）";
                case "BDA0610779":
                    return "中华人民共和国企业所得税年度纳税申报表（B类，2015年版）";
                // The consumption tax forms from BDA0610090 to BDA0610017 use plain names without
                // 《》 marks.
                case "BDA0610090":
                    return "烟类应税消费品消费税纳税申报表";
                case "BDA0610738":
                    return "成品油消费税纳税申报表";
                case "BDA0610109":
                    return "其他应税消费品消费税纳税申报表";
                case "BDA0610091":
                    return "小汽车消费税纳税申报表";
                case "BDA0610744":
                    return "消费税酒精纳税申报表";
                case "BDA0610732":
                    return "消费税电池纳税申报表";
                case "BDA0610735":
                    return "消费税涂料纳税申报表";
                case "BDA0610017":
                    return "消费税卷烟纳税申报表";
                case "BDA0610334":
                    return "文化事业建设费申报表";
                case "BDA0610040":
                    // This name uses ASCII parentheses in "(季)" and "(A类)", unlike the full-width
                    // brackets of the other income tax names. OD_SB_ChPZZLDM maps it back only
                    // when given the same ASCII form.
                    return "2014版中华人民共和国企业所得税月(季)度预缴纳税申报表(A类)";
                case "BDA0610130":
                    return "委托代征";
                case "BDA0610922":
                    return "《中华人民共和国企业年度关联业务往来汇总表》";
                // BDA0610678 displays with the full "城市维护建设税" wording. The reverse table also
                // accepts the shortened "城建税" wording for this same code.
                case "BDA0610678":
                    return "《城市维护建设税、教育费附加、地方教育附加税（费）申报表》";
                case "BDA0610688":
                    return "中华人民共和国企业所得税年度纳税申报表（A类，2014版）";
                case "BDA0720032":
                    // From here on, most names are wrapped in 《》. The marks are part of the
                    // returned text and part of the reverse key.
                    return "《应退税款抵扣欠缴税款通知书》";
                case "BDA0611039":
                    // Another name with ASCII parentheses. The reverse table uses the same
                    // characters, so the text must be passed back unchanged.
                    return "企业所得税(分支机构年度)";
                case "BDA0610780":
                    return "《中华人民共和国扣缴企业所得税报告表》";
                case "BDA0610128":
                    return "车辆购置税";
                case "BDA0610642":
                    return "《定期定额纳税申报表》";
                // Form codes do not share one prefix: BDA061, BDA072, BDA112 and BDA122 all occur.
                // A caller cannot check a form code by its prefix; only the switch decides.
                case "BDA1220079":
                    return "《税务行政处罚决定书（简易）》";
                case "BDA1220090":
                    return "《税务行政处罚决定书》";
                case "BDA1220172":
                    return "《社会保险费行政处罚决定书（简易）》";
                case "BDA0610777":
                    // The three non-resident income tax forms, BDA0610777, BDA0610766 and
                    // BDA0610776, have long names with nested brackets. They match in the reverse
                    // table only when every bracket is full-width as here.
                    return "《中华人民共和国非居民企业所得税季度纳税申报表（适用于据实申报企业）（F200）》";
                case "BDA0610766":
                    return "《中华人民共和国非居民企业所得税年度纳税申报表（适用于据实申报企业）（F100）》";
                case "BDA0610776":
                    return "《中华人民共和国非居民企业所得税季度年度纳税申报表（适用于核定征收企业）》";
                case "BDA1120037":
                    return "《税务处理决定书》";
                case "BDA0610750":
                    return "《车船税纳税申报表》";
                case "BDA0610133":
                    return "《车船税代收代缴报告表》";
                case "BDA0610791":
                    return "《房产税纳税申报表》";
                case "BDA0610286":
                    // BDA0610286 names the general land appreciation tax form. BDA0610683 and
                    // BDA0610099 below name the two numbered variants, and each is a separate
                    // code.
                    return "《土地增值税纳税申报表》";
                case "BDA0610100":
                    // BDA0610100 and BDA0610297 differ by the "(费)" suffix, which uses ASCII
                    // parentheses. They are two separate codes.
                    return "《政府基金》";
                case "BDA0610297":
                    return "《政府基金(费)》";
                case "BDA0610007":
                    return "《耕地占用税纳税申报表》";
                case "BDA0611062":
                    return "《综合所得个人所得税预扣预缴申报》";
                case "BDA0610088":
                    return "《烟叶税纳税申报表》";
                case "BDA0610683":
                    // This name closes 》 before its parenthesised note, while the BDA0610099 name
                    // puts the note inside the marks. The reverse table keeps each layout, so the
                    // text must be passed back exactly as returned.
                    return "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）";
                case "BDA0610099":
                    return "《土地增值税纳税申报表（二）（非从事房地产开发的纳税人适用）》";
                case "BDA0610108":
                    return "《契税纳税申报表》";
                case "BDA0610790":
                    return "《城镇土地使用税纳税申报表》";
                case "BDA0610794":
                    return "《印花税纳税申报（报告）表》";
                case "BDA0610136":
                    return "《代扣代缴、代收代缴税款报告表》";
                case "BDA0610887":
                    return "《资源税纳税申报表》";
                case "BDA0610135":
                    return "《扣缴个人所得税报告表》";
                case "BDA0610980":
                    // The A-table and B-table environmental tax forms are separate codes,
                    // BDA0610980 and BDA0610986, and their names differ only in the letter.
                    return "《环保税申报表（A表）》";
                case "BDA0610986":
                    return "《环保税申报表（B表）》";
                case "BDA0610058":
                    return "《中华人民共和国企业清算所得税申报表》";
                case "BDA0611054":
                    // BDA0611054 has no 《》 marks. Whether a name carries the marks depends on the
                    // entry, not on the code range.
                    return "非税收入通用申报";
                case "BDA0610125":
                    return "《简易申报受理清单》（适用于定期定额户）";
                case "BDA0610249":
                    return "《储蓄存款利息所得扣缴个人所得税报告表》";
                case "BDA0611055":
                    return "《石油特别收益金申报表》";
                case "BDA0611068":
                    return "《非居民个人所得税代扣代缴报告表》";
                default:
                    // Unknown codes, lower-case codes and blank input all end here.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps a tax item code to its name. Four codes (39907, 30168, 30150, 30149) share the name
        /// "非税收入通用申报", so this name cannot be turned back into a single code.
        /// </summary>
        public static string OD_SB_ZFXMDM(string strDM)
        {
            // Keys are five-digit texts. The nine-digit codes of OD_DM_ZSPM start with these
            // digits but are not accepted, so "101090101" returns an empty string here.
            switch (strDM.Trim())
            {
                // Going by the names returned, 101xx entries are taxes, 102xx are social insurance
                // fund income, and 30xxx or 39xxx are non-tax income. The cases are not in numeric
                // order, which does not affect matching.
                case "10101":
                    return "增值税";
                case "10104":
                    return "企业所得税";
                case "10102":
                    return "消费税";
                case "30217":
                    return "文化建设费";
                case "10109":
                    // 10109 gives the short form 城维税. The nine-digit OD_DM_ZSPM codes that begin
                    // with 10109 return the same short form followed by a bracketed detail.
                    return "城维税";
                case "30216":
                    return "地方教育费附加";
                case "30203":
                    return "教育费附加";
                case "10116":
                    // This text equals the name OD_SB_PZZLDM gives BDA0610128. Passing this result
                    // to OD_SB_ChPZZLDM therefore yields that form code.
                    return "车辆购置税";
                case "10106":
                    return "个人所得税";
                case "10110":
                    return "房产税";
                // Four separate codes give this same name. Any reverse lookup by name would have
                // to choose one of them.
                case "39907":
                    return "非税收入通用申报";
                case "30168":
                    return "非税收入通用申报";
                case "30150":
                    return "非税收入通用申报";
                case "30149":
                    return "非税收入通用申报";
                case "10111":
                    return "印花税";
                case "10103":
                    return "营业税";
                case "10105":
                    // 10105 is a separate code from 10104. The two names differ only by the
                    // trailing 退税.
                    return "企业所得税退税";
                case "10107":
                    return "资源税";
                case "10112":
                    return "城镇土地使用税";
                case "10113":
                    return "土地增值税";
                case "10114":
                    return "车船税";
                case "10115":
                    // 10115 and 10117 have names here, but OD_SD_Comlst_ZSXM gives them an empty
                    // key.
                    return "船舶吨税";
                case "10117":
                    return "关税";
                case "10118":
                    return "耕地占用税";
                case "10119":
                    return "契税";
                case "10120":
                    return "烟叶税";
                case "10125":
                    return "屠宰税（废止）";
                case "10199":
                    return "其他税收收入";
                // 10200 names the group. Its members are 10201 to 10207, 10210, 10211, 10291 and
                // 10299, and codes such as 10208 or 10209 return an empty string.
                case "10200":
                    return "社会保险基金收入";
                case "10201":
                    return "企业职工基本养老保险基金收入";
                case "10202":
                    return "失业保险基金收入";
                case "10203":
                    return "基本医疗保险基金收入";
                case "10204":
                    return "工伤保险基金收入";
                case "10205":
                    return "生育保险基金收入";
                case "10206":
                    return "新型农村合作医疗基金收入";
                case "10207":
                    return "城镇居民基本医疗保险基金收入";
                case "10210":
                    return "城乡居民基本养老保险基金收入";
                case "10211":
                    return "机关事业单位基本养老保险基金收入";
                case "10291":
                    return "机关事业单位职业年金";
                case "10299":
                    return "其他社会保险基金收入";
                // 30100, 30200, 30400, 30500 and 30700 name groups, and their members share the
                // first three digits. 30203, 30216 and 30217, listed earlier, also belong to the
                // 302 group.
                case "30100":
                    return "政府性基金收入";
                case "30144":
                    return "城市公用事业附加收入";
                case "30158":
                    return "国家重大水利工程建设基金收入";
                case "30175":
                    return "废弃电器电子产品处理基金收入";
                case "30176":
                    return "水土保持补偿费收入";
                case "30199":
                    return "其他政府性基金收入";
                case "30200":
                    return "专项收入";
                // 30201 and 30202 have names here, but OD_SD_Comlst_ZSXM has no case for them and
                // returns its empty default.
                case "30201":
                    return "排污费收入";
                case "30202":
                    return "水资源费收入";
                case "30218":
                    return "残疾人就业保障金";
                case "30221":
                    return "水利建设专项收入";
                case "30299":
                    return "其他专项收入";
                case "30400":
                    return "行政事业性收费收入";
                case "30407":
                    return "财政行政事业性收费收入";
                case "30408":
                    return "税务行政事业性收费收入";
                case "30432":
                    return "国土资源行政事业性收费收入";
                case "30446":
                    return "水利行政事业性收费收入";
                case "30499":
                    return "其他行政事业性收费收入";
                case "30500":
                    return "罚没收入";
                case "30501":
                    return "税务部门罚没收入";
                case "30700":
                    return "国有资源（资产）有偿使用收入";
                case "30701":
                    return "海上石油矿区使用费";
                case "30702":
                    return "陆上石油矿区使用费";
                case "30703":
                    return "场地使用费收入";
                case "30705":
                    return "利息收入";
                case "30799":
                    return "其他国有资源（产）有偿使用收入";
                // 39900 and 39907 share the 399 start but give different names: 其他收入 here and
                // 非税收入通用申报 for 39907.
                case "39900":
                    return "其他收入";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Reverse of OD_SB_ZFBZ: "是" gives "Y" and "否" gives "N". Any other text, including an
        /// empty string, gives an empty string.
        /// </summary>
        public static string OD_SB_COVERTyORn(string strDM)
        {
            // Full-width characters are compared as given. Trimming removes surrounding
            // whitespace, so "是 " matches but "是的" does not.
            string text = strDM.Trim();
            if (text != null)
            {
                if (text == "是")
                {
                    return "Y";
                }
                if (text == "否")
                {
                    return "N";
                }
            }
            // Only the exact texts "是" and "否" survive a round trip through OD_SB_ZFBZ and back.
            // Every other input ends as an empty string on this side.
            return string.Empty;
        }
        /// <summary>
        /// Reverse of OD_SB_PZZLDM: form name to form code. The match is on the exact trimmed text,
        /// including full-width brackets and the 《》 marks. A name that differs only in bracket
        /// width or punctuation returns an empty string.
        /// </summary>
        public static string OD_SB_ChPZZLDM(string strDM)
        {
            // The trimmed name is compared ordinally. Look-alike characters miss, such as an ASCII
            // comma in place of 、 or ASCII brackets in place of full-width ones.
            switch (strDM.Trim())
            {
                case "增值税一般纳税人":
                    return "BDA0610606";
                case "增值税小规模":
                    return "BDA0610611";
                case "增值税预缴税款":
                    return "BDA0610865";
                case "企业所得税（查账征收）月季度预缴纳税申报表（A类）":
                    return "BDA0611033";
                case "企业所得税（查账征收）月季度预缴纳税申报表（A类，2015版）":
                    return "BDA0610756";
                // The short "（A类）" wording and the "（A类，2018版）" wording below both map to
                // BDA0610994. Only the 2018 wording is what OD_SB_PZZLDM produces.
                case "中华人民共和国企业所得税年度纳税申报表（A类）":
                    return "BDA0610994";
                case "中华人民共和国企业年度关联业务往来报告表":
                    return "BDA0610068";
                case "企业所得税（核定征收）月季度预缴纳税申报表（B类，2015版）":
                    return "BDA0610764";
                case "企业所得税（核定征收）月季度预缴纳税申报表（B类）":
                    return "BDA0611038";
                case "中华人民共和国企业所得税年度纳税申报表（B类，2015年版）":
                    return "BDA0610779";
                case "烟类应税消费品消费税纳税申报表":
                    return "BDA0610090";
                case "成品油消费税纳税申报表":
                    return "BDA0610738";
                case "其他应税消费品消费税纳税申报表":
                    return "BDA0610109";
                case "小汽车消费税纳税申报表":
                    return "BDA0610091";
                case "消费税酒精纳税申报表":
                    return "BDA0610744";
                case "消费税电池纳税申报表":
                    return "BDA0610732";
                case "消费税涂料纳税申报表":
                    return "BDA0610735";
                case "消费税卷烟纳税申报表":
                    return "BDA0610017";
                case "文化事业建设费申报表":
                    return "BDA0610334";
                // This is an alias. "增值税预缴税款表" and "增值税预缴税款" both give BDA0610865.
                case "增值税预缴税款表":
                    return "BDA0610865";
                case "2014版中华人民共和国企业所得税月(季)度预缴纳税申报表(A类)":
                    return "BDA0610040";
                case "委托代征":
                    return "BDA0610130";
                case "《中华人民共和国企业年度关联业务往来汇总表》":
                    return "BDA0610922";
                case "《城市维护建设税、教育费附加、地方教育附加税（费）申报表》":
                    return "BDA0610678";
                case "中华人民共和国企业所得税年度纳税申报表（A类，2014版）":
                    return "BDA0610688";
                // This second key for BDA0610994 is the exact text OD_SB_PZZLDM returns. A code
                // turned into a name and back therefore still yields BDA0610994.
                case "中华人民共和国企业所得税年度纳税申报表（A类，2018版）":
                    return "BDA0610994";
                case "《应退税款抵扣欠缴税款通知书》":
                    return "BDA0720032";
                case "企业所得税(分支机构年度)":
                    return "BDA0611039";
                case "《中华人民共和国扣缴企业所得税报告表》":
                    return "BDA0610780";
                case "车辆购置税":
                    return "BDA0610128";
                case "《定期定额纳税申报表》":
                    return "BDA0610642";
                case "《税务行政处罚决定书（简易）》":
                    return "BDA1220079";
                case "《税务行政处罚决定书》":
                    return "BDA1220090";
                case "《社会保险费行政处罚决定书（简易）》":
                    return "BDA1220172";
                case "《中华人民共和国非居民企业所得税季度纳税申报表（适用于据实申报企业）（F200）》":
                    return "BDA0610777";
                case "《中华人民共和国非居民企业所得税年度纳税申报表（适用于据实申报企业）（F100）》":
                    return "BDA0610766";
                case "《中华人民共和国非居民企业所得税季度年度纳税申报表（适用于核定征收企业）》":
                    return "BDA0610776";
                case "《税务处理决定书》":
                    return "BDA1120037";
                case "《车船税纳税申报表》":
                    return "BDA0610750";
                case "《车船税代收代缴报告表》":
                    return "BDA0610133";
                case "《房产税纳税申报表》":
                    return "BDA0610791";
                case "《土地增值税纳税申报表》":
                    return "BDA0610286";
                case "《政府基金》":
                    return "BDA0610100";
                case "《政府基金(费)》":
                    return "BDA0610297";
                case "《耕地占用税纳税申报表》":
                    return "BDA0610007";
                case "《综合所得个人所得税预扣预缴申报》":
                    return "BDA0611062";
                case "《烟叶税纳税申报表》":
                    return "BDA0610088";
                case "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）":
                    return "BDA0610683";
                case "《土地增值税纳税申报表（二）（非从事房地产开发的纳税人适用）》":
                    return "BDA0610099";
                case "《契税纳税申报表》":
                    return "BDA0610108";
                case "《城镇土地使用税纳税申报表》":
                    return "BDA0610790";
                case "《印花税纳税申报（报告）表》":
                    return "BDA0610794";
                case "《代扣代缴、代收代缴税款报告表》":
                    return "BDA0610136";
                // This is an alias of the "城市维护建设税…" entry above. Both names give BDA0610678.
                case "《城建税、教育费附加、地方教育附加税（费）申报表》":
                    return "BDA0610678";
                case "《资源税纳税申报表》":
                    return "BDA0610887";
                case "《扣缴个人所得税报告表》":
                    return "BDA0610135";
                case "《环保税申报表（A表）》":
                    return "BDA0610980";
                case "《环保税申报表（B表）》":
                    return "BDA0610986";
                case "《中华人民共和国企业清算所得税申报表》":
                    return "BDA0610058";
                case "非税收入通用申报":
                    // This is the same text OD_SB_ZFXMDM returns for four tax item codes, so an
                    // item name passed here also converts to this form code.
                    return "BDA0611054";
                case "《简易申报受理清单》（适用于定期定额户）":
                    return "BDA0610125";
                case "《储蓄存款利息所得扣缴个人所得税报告表》":
                    return "BDA0610249";
                case "《石油特别收益金申报表》":
                    return "BDA0611055";
                case "《非居民个人所得税代扣代缴报告表》":
                    return "BDA0611068";
                default:
                    // A name that is not listed, or is shortened or differently bracketed, returns
                    // an empty string. For non-null input the method never throws.
                    return string.Empty;
            }
        }
        /// <summary>
        /// Reverse of OD_SB_SBFS: method name to two-digit code. The name must match exactly; for
        /// example, "直接(上门)申报" uses ASCII parentheses.
        /// </summary>
        public static string OD_SB_SBFS_C(string strDM)
        {
            // Each of the fourteen names returns the code that OD_SB_SBFS maps to it. Converting a
            // listed code to a name and back gives the same code.
            switch (strDM.Trim())
            {
                case "网上申报":
                    return "32";
                case "直接(上门)申报":
                    return "10";
                case "邮寄申报":
                    return "20";
                case "数据电文申报":
                    return "30";
                case "电话申报":
                    return "31";
                case "IC卡申报":
                    // Latin letters are compared case-sensitively, so "ic卡申报" or "edi申报" return an
                    // empty string.
                    return "33";
                case "介质申报":
                    return "34";
                case "EDI申报":
                    return "35";
                case "触摸屏自助申报":
                    return "36";
                case "代理申报":
                    return "40";
                case "简易申报":
                    return "50";
                case "简并征期":
                    return "60";
                case "以征代报":
                    return "70";
                case "其他申报方式":
                    return "90";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Looks up the name for a tax item code in the full list from the BLL factory. If there is
        /// no match, or the match has a null name, it returns the code itself. The list is fetched
        /// again on every call.
        /// </summary>
        public static string OD_ZSPMDMToMC_ByXML(string strZSPMDM)
        {
            string text = "";
            // The whole list is loaded each time and scanned in order. FirstOrDefault takes the
            // first entry whose code matches, so if two entries have the same code, the later one
            // is never used.
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm> modelListAll = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance
                .CreateOD_BB_DM_Zspm().GetModelListAll();
            // The comparison uses the argument as given, without Trim. A code with surrounding
            // spaces misses and falls back to the raw input.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm model = modelListAll.FirstOrDefault(o => o.ZSPMDM == strZSPMDM);
            // A matched entry with a null ZSPMMC is treated the same as no match.
            text = model != null ? model.ZSPMMC : null;
            // An empty ZSPMMC is not null, so it is returned as an empty string instead of the
            // code.
            if (text == null)
            {
                // The fallback is the untouched input, so callers always get a non-null string
                // when the argument is non-null. That string may be the code rather than a name.
                text = strZSPMDM;
            }
            // The returned text is not trimmed. A name stored with surrounding spaces comes back
            // with them.
            return text;
        }
        /// <summary>
        /// The fuller registration type table. Compared with OD_ZZ_DJLXMC, it adds the
        /// listed-company subtypes (161–166), the 253/255/290/390 entries, the domestic, regional
        /// and foreign splits of 411–433, and the non-enterprise groups 510–560 and 900.
        /// </summary>
        public static string OD_DM_DJZCLX(string strDM)
        {
            // Keys are three-character texts. After trimming, "0100" or "1" do not match.
            switch (strDM.Trim())
            {
                case "100":
                    return "内资企业";
                case "110":
                    return "国有企业";
                case "120":
                    return "集体企业";
                case "130":
                    return "股份合作企业";
                case "140":
                    return "联营企业";
                case "141":
                    return "国有联营企业";
                case "142":
                    return "集体联营企业";
                case "143":
                    return "国有与集体联营企业";
                case "149":
                    return "其他联营企业";
                case "150":
                    return "有限责任公司";
                case "151":
                    return "国有独资公司";
                case "159":
                    return "其他有限责任公司";
                case "160":
                    return "股份有限公司";
                // Judging by the names, 161 to 166 split 股份有限公司 (160) by control and listing
                // status. 160 itself keeps its own name.
                case "161":
                    return "国有绝对控股上市企业";
                case "162":
                    return "国有相对控股上市企业";
                case "163":
                    return "非国有控股上市企业";
                case "164":
                    return "国有绝对控股非上市企业";
                case "165":
                    return "国有相对控股非上市企业";
                case "166":
                    return "非国有控股非上市企业";
                case "170":
                    return "私营企业";
                case "171":
                    return "私营独资企业";
                case "172":
                    return "私营合伙企业";
                case "173":
                    return "私营有限责任公司";
                case "174":
                    return "私营股份有限公司";
                case "190":
                    return "其他内资企业";
                case "200":
                    return "港、澳、台商投资企业";
                case "210":
                    return "（港澳台商）合资经营企业";
                case "220":
                    return "（港澳台商）合作经营企业";
                case "230":
                    return "（港澳台商）独资经营公司";
                case "240":
                    return "（港澳台商）投资股份有限公司";
                case "250":
                    return "（港澳台商）外国企业";
                case "251":
                    return "（港澳台商）外企常驻代表机构";
                case "252":
                    return "（港澳台商）提供劳务承包工程作业企业";
                // 253 and 255 sit inside the 25x run. 353 and 355 repeat the same two kinds for
                // the 35x run without the （港澳台商） marker.
                case "253":
                    return "（港澳台商）缴纳预提所得税的企业";
                case "254":
                    return "（港澳台商）国际运输企业";
                case "255":
                    return "（港澳台商）金融和保险企业";
                case "259":
                    return "其他港澳台商外国企业";
                // 290 and 390 close the 2xx and 3xx groups with 'other' names that are distinct
                // from 259 and 359.
                case "290":
                    return "其他港澳台商投资企业";
                case "300":
                    return "外商投资企业";
                case "310":
                    return "中外合资经营企业";
                case "320":
                    return "中外合作经营企业";
                case "330":
                    return "外资企业";
                case "340":
                    return "外商投资股份有限公司";
                case "350":
                    return "外国企业";
                case "351":
                    return "外国企业常驻代表机构";
                case "352":
                    return "提供劳务、承包工程作业企业";
                case "353":
                    return "缴纳预提所得税的企业";
                case "354":
                    return "国际运输企业";
                case "355":
                    return "金融和保险企业";
                case "359":
                    return "其他外国企业";
                case "390":
                    return "其他外商投资企业";
                case "400":
                    return "个体经营";
                case "410":
                    return "个体工商户";
                // 411 to 413, 421 to 423 and 431 to 433 split 410, 420 and 430 into 内资, 港澳台 and 外资
                // members. 440 has no such split.
                case "411":
                    return "内资个体";
                case "412":
                    return "港澳台个体";
                case "413":
                    return "外资个体";
                case "420":
                    return "个人合伙";
                case "421":
                    return "内资合伙";
                case "422":
                    return "港澳台合伙";
                case "423":
                    return "外资合伙";
                case "430":
                    return "个人";
                case "431":
                    return "内资个人";
                case "432":
                    return "港澳台个人";
                case "433":
                    return "外资个人";
                case "440":
                    return "个人独资企业";
                // The 5xx codes name bodies other than enterprises. 520 has the children 521 to
                // 523, and the other 5xx codes have none.
                case "510":
                    return "事业单位";
                case "520":
                    return "民办非企业单位";
                case "521":
                    return "民办非企业单位（法人）";
                case "522":
                    return "民办非企业单位（合伙）";
                case "523":
                    return "民办非企业单位（个人）";
                case "530":
                    return "国家机关";
                case "540":
                    return "政党机关";
                case "550":
                    return "社会团体";
                case "560":
                    return "基层群众自治组织";
                // 900 is the only 9xx code. It returns 其他, the same text other methods here use
                // for catch-all entries, so the name alone does not tell which table it came from.
                case "900":
                    return "其他";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps an identity document type code to its name. Case order has no effect on matching;
        /// 233, 234, 227, 228 and 291 sit after 299 but match the same way.
        /// </summary>
        public static string OD_DM_SFZJLX(string strDM)
        {
            // Keys are three-digit texts. After trimming, "201" matches, but "0201" does not.
            switch (strDM.Trim())
            {
                // The 1xx codes are documents for organisations and the 2xx codes are personal
                // documents. 199 and 299 are the catch-all entries of each group.
                case "101":
                    return "组织机构代码证";
                case "102":
                    return "营业执照";
                case "199":
                    return "其他单位证件";
                case "201":
                    return "居民身份证";
                case "202":
                    return "军官证";
                case "203":
                    return "武警警官证";
                case "204":
                    return "士兵证";
                case "205":
                    return "军队离退休干部证";
                case "206":
                    return "残疾人证";
                case "207":
                    return "残疾军人证（1-8级）";
                case "208":
                    return "外国护照";
                // Codes 209, 211, 223 and 229 to 232 have no case and return an empty string.
                case "210":
                    return "港澳居民来往内地通行证";
                case "212":
                    return "中华人民共和国往来港澳通行证";
                case "213":
                    return "台湾居民来往大陆通行证";
                case "214":
                    return "大陆居民往来台湾通行证";
                case "215":
                    return "外国人居留证";
                case "216":
                    return "外交官证";
                case "217":
                    return "领事馆证";
                case "218":
                    return "海员证";
                // 219, 220 and 221 are separate codes for the three identity cards, alongside the
                // travel permits 210 to 214.
                case "219":
                    return "香港身份证";
                case "220":
                    return "台湾身份证";
                case "221":
                    return "澳门身份证";
                case "222":
                    return "外国人身份证件";
                case "224":
                    return "就业失业登记证";
                case "225":
                    return "退休证";
                case "226":
                    return "离休证";
                case "299":
                    return "其他个人证件";
                case "233":
                    return "外国人永久居留证";
                case "234":
                    return "就业创业证";
                // 227 中国护照 is a separate code from 208 外国护照. The two names differ only in their
                // first character.
                case "227":
                    return "中国护照";
                case "228":
                    return "城镇退役士兵自谋职业证";
                case "291":
                    return "医学出生证明";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Registration category using "1" for a person and "2" for an entity. OD_DM_DJLB_01 and
        /// OD_DM_DJLB_yhs use "0" for an entity instead, so the same input "0" or "2" reads
        /// differently depending on which method is called.
        /// </summary>
        public static string OD_DM_DJLB(string strDM)
        {
            // After trimming, only the one-character texts "1" and "2" match. "01", "0" or "个人"
            // return an empty string.
            string text = strDM.Trim();
            if (text != null)
            {
                if (text == "1")
                {
                    return "个人";
                }
                if (text == "2")
                {
                    return "单位";
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Same names as OD_DM_DJLB, but an entity is "0" here. Passing "2" returns an empty
        /// string.
        /// </summary>
        public static string OD_DM_DJLB_01(string strDM)
        {
            string text = strDM.Trim();
            if (text != null)
            {
                if (text == "1")
                {
                    return "个人";
                }
                // This test is the only difference from OD_DM_DJLB, which checks "2" at this
                // point.
                if (text == "0")
                {
                    return "单位";
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps a tax item code to a key string ending in "_xl". Many codes return an empty string
        /// on purpose, and so do unknown codes, so callers cannot tell the two apart.
        /// </summary>
        public static string OD_SD_Comlst_ZSXM(string strMC)
        {
            // The cases are five-digit item codes, the same keys OD_SB_ZFXMDM uses. A nine-digit
            // code or a name returns the empty default.
            switch (strMC.Trim())
            {
                // Returning "" for an item means no key exists for it. It gives the same result as
                // the default branch.
                case "10101":
                    return "";
                case "10102":
                    return "";
                case "10103":
                    // Every non-empty result starts with "zspm_" and ends with "_xl"; only the
                    // middle part differs between codes.
                    return "zspm_yys_xl";
                case "10104":
                    return "zspm_qysds_xl";
                case "10105":
                    return "";
                case "10106":
                    return "zspm_grsds_xl";
                case "10107":
                    return "zspm_zys_xl";
                case "10109":
                    return "zspm_cjs_xl";
                case "10110":
                    return "zspm_fcs_xl";
                case "10111":
                    return "zspm_yhs_xl";
                case "10112":
                    return "zspm_tdsys_xl";
                case "10113":
                    return "zspm_tdzzs_xl";
                case "10114":
                    return "zspm_ccs_xl";
                case "10115":
                    return "";
                case "10116":
                    return "";
                case "10117":
                    return "";
                case "10118":
                    return "zspm_gdzys_xl";
                case "10119":
                    return "zspm_qs_xl";
                case "10120":
                    return "zspm_yanys_xl";
                case "10125":
                    return "";
                case "10199":
                    return "";
                case "10201":
                    return "";
                case "10202":
                    return "";
                case "10203":
                    return "";
                case "10204":
                    return "";
                case "10205":
                    return "";
                case "10299":
                    return "";
                // 30126, 30127, 30137, 30138 and 30142 occur in no other table in this class. Like
                // the other "" cases, they give the same result as an unknown code.
                case "30126":
                    return "";
                case "30127":
                    return "";
                case "30137":
                    return "";
                case "30138":
                    return "";
                case "30142":
                    return "";
                case "30150":
                    return "";
                case "30175":
                    return "";
                case "30199":
                    return "";
                case "30203":
                    // 30203 and 30216 have separate keys here. OD_SB_ZFXMDM names them 教育费附加 and
                    // 地方教育费附加.
                    return "zspm_jyfj_xl";
                case "30218":
                    return "zspm_cjrbzj_xl";
                case "30299":
                    return "zspm_qtsr_xl";
                case "30408":
                    return "";
                case "30446":
                    return "";
                case "30501":
                    return "";
                case "30701":
                    return "";
                case "30702":
                    return "";
                case "39900":
                    // 39900 has a key. 39907, 30168 and 30149 have no case and reach the default,
                    // and 30150 is listed with an empty key.
                    return "zspm_ghjf_xl";
                case "30216":
                    return "zspm_dfjyfj_xl";
                case "30217":
                    return "zspm_whsyjsf_xl";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a nine-digit tax item detail code to its name. Four codes share "非税收入通用申报", the
        /// same grouping seen in OD_SB_ZFXMDM, there as five-digit codes.
        /// </summary>
        public static string OD_DM_ZSPM(string strMC)
        {
            // Keys are nine-digit texts whose first five digits are a code that OD_SB_ZFXMDM also
            // names. For example, 101090101 begins with 10109, which that method names 城维税.
            switch (strMC.Trim())
            {
                // The three 10113 entries differ in their last two digits and in the kind of
                // property named at the end.
                case "101130501":
                    return "房地产纳税人预征普通住宅";
                case "101130502":
                    return "房地产纳税人预征非普通住宅";
                case "101130503":
                    return "房地产纳税人预征其他类型房地产";
                // In the 10109 block, digits 6–7 select the location (01 市区, 02 县城.镇, 03 非市区.县城.镇)
                // and digits 8–9 the base tax. OD_DM_ZSPM_LB reads that same pair.
                case "101090101":
                    return "城维税(市区增值税附征)";
                case "101090102":
                    return "城维税(市区营业税附征)";
                case "101090103":
                    return "城维税(市区消费税附征)";
                case "101090201":
                    return "城维税(县城.镇增值税附征)";
                case "101090202":
                    return "城维税(县城.镇营业税附征)";
                case "101090203":
                    return "城维税(县城.镇消费税附征)";
                case "101090301":
                    return "城维税(非市区.县城.镇增值税附征)";
                case "101090302":
                    return "城维税(非市区.县城.镇营业税附征)";
                case "101090303":
                    return "城维税(非市区.县城.镇消费税附征)";
                // The 30203 and 30216 blocks put the base tax in digits 6–7 and end in 00, so
                // 302030200 is 教育费附加 on 营业税.
                case "302030100":
                    return "教育费附加(增值税)";
                case "302030200":
                    return "教育费附加(营业税)";
                case "302030300":
                    return "教育费附加(消费税)";
                case "302160100":
                    return "地方教育费附加(增值税)";
                case "302160200":
                    return "地方教育费附加(营业税)";
                case "302160300":
                    return "地方教育费附加(消费税)";
                // 101060200 and 101100700 have names here but no entry in OD_DM_ZSPM_LB, which
                // returns an empty string for them.
                case "101060200":
                    return "个人所得税";
                case "101100700":
                    return "从价计征";
                case "399070100":
                    return "非税收入通用申报";
                case "301680100":
                    return "非税收入通用申报";
                case "301500100":
                    return "非税收入通用申报";
                case "301490100":
                    return "非税收入通用申报";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a sixteen-digit code to a descriptive name that includes the rate. The rate appears
        /// only as text here; nothing in this method returns it as a number.
        /// </summary>
        public static string OD_DM_ZSZM(string strMC)
        {
            // Keys are sixteen-digit texts. A nine-digit OD_DM_ZSPM code returns an empty string
            // here.
            switch (strMC.Trim())
            {
                // These keys start with the nine-digit OD_DM_ZSPM codes 101130501 to 101130503
                // followed by seven more digits, so the first nine digits identify the entry in
                // that table.
                case "1011305012230001":
                    return "房地产纳税人预征普通标准住宅预征率5%";
                case "1011305012230002":
                    return "房地产纳税人预征普通标准住宅（哈尔滨市区）预征率4%";
                case "1011305012230003":
                    return "房地产纳税人预征普通标准住宅（哈尔滨县区）预征率3%";
                // The suffix 2230010 appears under two prefixes with the same text. The returned
                // name does not tell which of the two codes was given.
                case "1011305012230010":
                    return "房地产纳税人保障性住房预征率0%";
                case "1011305022230001":
                    return "房地产纳税人预征非普通标准住宅预征率6%";
                case "1011305022230002":
                    return "房地产纳税人预征非普通标准住宅（哈尔滨市区）预征率4.5%";
                case "1011305022230003":
                    return "房地产纳税人预征非普通标准住宅（哈尔滨县区）预征率3.5%";
                case "1011305022230010":
                    return "房地产纳税人保障性住房预征率0%";
                // Prefix 101130503 has the suffixes 2230001 to 2230003 but not 2230010, so
                // "1011305032230010" returns an empty string.
                case "1011305032230001":
                    return "房地产纳税人预征其它类型房地产预征率7%";
                case "1011305032230002":
                    return "房地产纳税人预征其它类型房地产（哈尔滨）预征率5%";
                case "1011305032230003":
                    return "房地产纳税人预征其它类型房地产（鸡西市）预征率5.6%";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives the base tax that a surcharge detail code is levied on: 增值税, 营业税 or 消费税. The last
        /// pair of digits before the trailing zeros decides it: 01 gives 增值税, 02 gives 营业税 and 03
        /// gives 消费税. For example, 302030200 gives 营业税.
        /// </summary>
        public static string OD_DM_ZSPM_LB(string strMC)
        {
            // The fifteen keys are exactly the surcharge codes of OD_DM_ZSPM. Its other codes,
            // including the four non-tax ones, reach the default.
            switch (strMC.Trim())
            {
                case "101090101":
                    return "增值税";
                case "101090102":
                    return "营业税";
                case "101090103":
                    return "消费税";
                case "101090201":
                    return "增值税";
                case "101090202":
                    return "营业税";
                case "101090203":
                    return "消费税";
                case "101090301":
                    return "增值税";
                case "101090302":
                    return "营业税";
                case "101090303":
                    return "消费税";
                case "302030100":
                    return "增值税";
                case "302030200":
                    return "营业税";
                case "302030300":
                    return "消费税";
                case "302160100":
                    return "增值税";
                case "302160200":
                    return "营业税";
                case "302160300":
                    return "消费税";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a three-digit grade code to its grade name. Unlike most lookups here, the input is
        /// not trimmed, so " 001" or "001 " returns an empty string.
        /// </summary>
        public static string OD_DM_YYDJ(string strDM)
        {
            // There is no Trim here, so a null argument reaches the switch. A switch on a null
            // string matches no case and takes the default, so null returns an empty string rather
            // than throwing.
            switch (strDM)
            {
                // Keys keep their leading zeros, so "1" or "01" do not match "001".
                case "001":
                    return "中橘一";
                case "002":
                    return "中橘二";
                case "003":
                    return "中橘三";
                case "004":
                    return "中柠一";
                case "005":
                    return "中柠二";
                case "006":
                    return "上橘一";
                case "007":
                    return "上橘二";
                case "008":
                    return "上柠一";
                case "009":
                    return "上红棕一";
                case "010":
                    return "完熟一";
                case "011":
                    return "下橘一";
                case "012":
                    return "中柠三";
                case "013":
                    return "中橘四";
                case "014":
                    return "中柠四";
                case "015":
                    return "下橘二";
                case "016":
                    return "下橘三";
                case "017":
                    return "下柠一";
                case "018":
                    return "下柠二";
                case "019":
                    return "上橘三";
                case "020":
                    return "上橘四";
                case "021":
                    return "上柠二";
                case "022":
                    return "上柠三";
                case "023":
                    return "上红棕二";
                case "024":
                    return "上红棕三";
                case "025":
                    return "完熟二";
                case "026":
                    return "下微青二";
                case "027":
                    return "中微青三";
                case "028":
                    return "上微青二";
                case "029":
                    return "上微青三";
                case "030":
                    return "光滑一";
                case "031":
                    return "上柠四";
                case "032":
                    return "下柠三";
                case "033":
                    return "下柠四";
                case "034":
                    return "下橘四";
                case "035":
                    return "光滑二";
                case "036":
                    return "中下杂一";
                case "037":
                    return "中下杂二";
                case "038":
                    return "上杂一";
                case "039":
                    return "上杂二";
                case "040":
                    return "上杂三";
                case "041":
                    return "青黄一";
                case "042":
                    return "青黄二";
                // 043 级外烟 ends the 0xx range. 044 to 100 return an empty string.
                case "043":
                    return "级外烟";
                // The 1xx range restarts its own sequence and reuses names from 0xx. For example,
                // 109 and 001 both return 中橘一.
                case "101":
                    return "脚柠一";
                case "102":
                    return "脚柠二";
                // The grade names repeat across ranges. "下橘一" comes from both 011 and 103, and
                // "末级" from 128, 210 and 310, so a name does not identify a single code.
                case "103":
                    return "下橘一";
                case "104":
                    return "下橘二";
                case "105":
                    return "下柠一";
                case "106":
                    return "下柠二";
                case "107":
                    return "下三";
                case "108":
                    return "下杂";
                case "109":
                    return "中橘一";
                case "110":
                    return "中橘二";
                case "111":
                    return "中橘三";
                case "112":
                    return "中柠一";
                case "113":
                    return "中柠二";
                case "114":
                    return "中柠三";
                case "115":
                    return "中四";
                case "116":
                    return "中杂";
                case "117":
                    return "上橘一";
                case "118":
                    return "上橘二";
                case "119":
                    return "上橘三";
                case "120":
                    return "上红棕一";
                case "121":
                    return "上红棕二";
                case "122":
                    return "上红棕三";
                case "123":
                    return "上杂";
                case "124":
                    return "顶红棕一";
                // 125 and 126 both give "顶红棕二". Any reverse lookup by name would always return
                // only one of these codes.
                case "125":
                    return "顶红棕二";
                case "126":
                    return "顶红棕二";
                // 127 顶杂 and 128 末级 end the 1xx range. 129 to 200 return an empty string.
                case "127":
                    return "顶杂";
                case "128":
                    return "末级";
                // 2xx and 3xx run in parallel. For each pair of last digits, 2nn and 3nn return
                // the same name, from 上一级 at 01 to 末级 at 10.
                case "201":
                    return "上一级";
                case "202":
                    return "上二级";
                case "203":
                    return "上三级";
                case "204":
                    return "中一级";
                case "205":
                    return "中二级";
                case "206":
                    return "中三级";
                case "207":
                    return "下一级";
                case "208":
                    return "下二级";
                case "209":
                    return "下三级";
                case "210":
                    return "末级";
                case "301":
                    return "上一级";
                case "302":
                    return "上二级";
                case "303":
                    return "上三级";
                case "304":
                    return "中一级";
                case "305":
                    return "中二级";
                case "306":
                    return "中三级";
                case "307":
                    return "下一级";
                case "308":
                    return "下二级";
                case "309":
                    return "下三级";
                case "310":
                    return "末级";
                // The 4xx codes are spaced out: 401, 416, 431, 446, 461 to 466, and 476. Codes
                // between them return an empty string.
                case "401":
                    return "烤烟混片";
                case "416":
                    return "白肋烟混片";
                case "431":
                    return "晒黄烟混片";
                case "446":
                    return "晒红烟混片";
                case "461":
                    return "香料烟B型混配A级";
                case "462":
                    return "香料烟B型混配AB级";
                case "463":
                    return "香料烟B型混配B级";
                case "464":
                    return "香料烟B型混配KP级";
                case "465":
                    return "香料烟B型混配KK级";
                case "466":
                    return "香料烟B型混配ND级";
                case "476":
                    return "香料烟S型混配片烟";
                // The 7xx codes come in blocks: 701–709, 721–724, 741–743, 761–763 and 781–782.
                // Codes in the gaps return an empty string.
                case "701":
                    return "巴西烤烟";
                case "702":
                    return "津巴布韦烤烟";
                case "703":
                    return "美国烤烟";
                case "704":
                    return "加拿大烤烟";
                case "705":
                    return "南非烤烟";
                case "706":
                    return "赞比亚烤烟";
                case "707":
                    return "马拉维烤烟";
                case "708":
                    return "马来西亚烤烟";
                case "709":
                    return "印度烤烟";
                case "721":
                    return "巴西白肋烟";
                case "722":
                    return "津巴布韦白肋烟";
                case "723":
                    return "美国白肋烟";
                case "724":
                    return "马拉维白助烟";
                case "741":
                    return "土耳其香料烟B型";
                case "742":
                    return "希腊香料烟B型";
                case "743":
                    return "泰国香料烟B型";
                case "761":
                    return "土耳其香料烟S型";
                case "762":
                    return "希腊香料烟S型";
                case "763":
                    return "泰国香料烟S型";
                case "781":
                    return "印尼雪茄外包";
                case "782":
                    return "巴西雪茄外包";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps a four-digit unit code to its unit name. The input is not trimmed, and a null
        /// argument falls to the default and returns an empty string. The first two digits group
        /// the units (01 money, 02 mass, 03 length, 04 area, 05 volume, and so on), and a group's
        /// codes are not all listed together.
        /// </summary>
        public static string OD_DM_JLDW(string strDM)
        {
            switch (strDM)
            {
                // Within a group the last two digits rise with the size of the unit: 0108 分, 0109
                // 角 and 0110 元, up to 0113 亿元.
                case "0108":
                    return "分";
                case "0109":
                    return "角";
                case "0110":
                    return "元";
                case "0111":
                    return "千元";
                case "0112":
                    return "万元";
                case "0113":
                    return "亿元";
                // The mass group continues further down with 0206 两, 0207 斤 and 0214 磅. Every 02xx
                // key still matches wherever it is listed.
                case "0208":
                    return "毫克";
                case "0209":
                    return "克";
                case "0210":
                    return "千克(公斤)";
                case "0211":
                    return "吨";
                case "0212":
                    return "千吨";
                case "0213":
                    return "万吨";
                // The length group runs from 0307 毫米 to 0312 万米, with 0313 码 and 0314 英尺 added
                // further down.
                case "0307":
                    return "毫米";
                case "0308":
                    return "厘米";
                case "0309":
                    return "分米";
                case "0310":
                    return "米";
                case "0311":
                    return "千米（公里）";
                case "0312":
                    return "万米";
                case "0410":
                    return "平方米";
                case "0411":
                    return "平方公里";
                // The volume names carry a second name in brackets: ASCII for 0509 and 0510,
                // full-width for 0511. OD_SD_Comlst_ZYS_CS uses the 0511 text with its full-width
                // brackets.
                case "0509":
                    return "毫升(立方厘米)";
                case "0510":
                    return "公升(立方分米)";
                case "0511":
                    return "立方米（方）";
                case "0512":
                    return "千立方米";
                case "0513":
                    return "万立方米";
                case "0514":
                    return "亿立方米";
                case "0610":
                    return "份";
                case "0611":
                    return "组";
                case "0612":
                    return "本";
                case "0613":
                    return "箱";
                // Both 0614 and 1024 give "卷".
                case "0614":
                    return "卷";
                case "0710":
                    return "瓦（W）";
                case "0711":
                    return "千瓦";
                case "0712":
                    return "万瓦";
                case "0810":
                    return "千瓦时（度）";
                case "0811":
                    return "千千瓦时（千度）";
                // 0907 to 0913 run from 位（Bit） up to 皮字节（PB）, with the Latin abbreviation in
                // full-width brackets.
                case "0907":
                    return "位（Bit）";
                case "0908":
                    return "字节（B）";
                case "0909":
                    return "千字节（KB）";
                case "0910":
                    return "兆字节（MB）";
                case "0911":
                    return "吉字节（GB）";
                case "0912":
                    return "太字节（TB）";
                case "0913":
                    return "皮字节（PB）";
                // The 10xx group covers every code from 1001 to 1071, plus 1078 and 1079. 1072 to
                // 1077 have no case.
                case "1001":
                    return "个";
                case "1002":
                    return "支";
                case "1003":
                    return "只";
                case "1004":
                    return "把";
                case "1005":
                    return "条";
                case "1006":
                    return "台";
                case "1007":
                    return "架";
                case "1008":
                    return "辆";
                case "1009":
                    return "头";
                case "1010":
                    return "件";
                case "1011":
                    return "双";
                case "1012":
                    return "套";
                case "1013":
                    return "打";
                case "1014":
                    return "包";
                case "1015":
                    return "批";
                case "1016":
                    return "匹";
                case "1017":
                    return "部";
                case "1018":
                    return "座";
                case "1019":
                    return "艘";
                case "1020":
                    return "张";
                case "1021":
                    return "枝";
                case "1022":
                    return "根";
                case "1023":
                    return "块";
                case "1024":
                    return "卷";
                case "1025":
                    return "副";
                case "1026":
                    return "片";
                case "1027":
                    return "瓶";
                // 1110 克拉 and 1111 盎司 form the 11xx group; there is no 1112.
                case "1110":
                    return "克拉";
                case "1111":
                    return "盎司";
                case "0207":
                    return "斤";
                // 1028 标准箱 and 1029 万支 are listed after 0207 but belong to the 10xx group.
                case "1028":
                    return "标准箱";
                case "1029":
                    return "万支";
                case "1030":
                    return "盒";
                case "1031":
                    return "桶";
                case "1032":
                    return "枚";
                case "1033":
                    return "次";
                // The 12xx group holds time units from 1207 秒 to 1213 年. 1206 and 1214 return an
                // empty string.
                case "1207":
                    return "秒";
                case "1208":
                    return "分钟";
                case "1209":
                    return "小时";
                case "1210":
                    return "日";
                case "1211":
                    return "月";
                case "1212":
                    return "季";
                case "1213":
                    return "年";
                case "0408":
                    return "平方厘米";
                case "0409":
                    return "平方分米";
                case "1036":
                    return "户";
                case "1034":
                    return "项";
                case "1035":
                    return "株（棵）";
                case "1037":
                    return "点";
                case "0407":
                    return "平方毫米";
                case "0206":
                    return "两";
                case "0214":
                    return "磅";
                case "0313":
                    return "码";
                case "0314":
                    return "英尺";
                case "1038":
                    return "袋";
                case "1039":
                    return "档";
                case "1040":
                    return "朵";
                case "1041":
                    return "顶";
                case "1042":
                    return "罐";
                case "1043":
                    return "回路";
                case "1044":
                    return "间";
                case "1045":
                    return "捆";
                case "1046":
                    return "例";
                case "1047":
                    return "令";
                case "1048":
                    return "箩";
                case "1049":
                    return "对";
                case "1050":
                    return "门";
                case "1051":
                    return "面";
                case "1052":
                    return "付";
                case "1053":
                    return "盘";
                case "1054":
                    return "具";
                case "1055":
                    return "圈";
                case "1056":
                    return "扇";
                case "1057":
                    return "束";
                case "1058":
                    return "刷";
                case "1059":
                    return "卡";
                case "1060":
                    return "听";
                case "1061":
                    return "筒";
                case "1062":
                    return "粒";
                case "1063":
                    return "串";
                case "1064":
                    return "盏";
                case "1065":
                    return "合";
                case "1066":
                    return "轴";
                case "1067":
                    return "尊";
                case "1068":
                    return "节";
                case "1069":
                    return "万双";
                case "1070":
                    return "板";
                case "1071":
                    return "版";
                case "1078":
                    return "床";
                case "1079":
                    return "羽";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps a land grade code to its name. The first digit is the area type (1 city, 2 county
        /// town, 3 town, 4 industrial and mining area). The last two digits are the grade 01–15, or
        /// 99 for the area's other grades. For example, 312 gives "建制镇十二级土地".
        /// </summary>
        public static string OD_DM_TDDJ(string strDM)
        {
            // Keys are three-digit texts. After trimming, "101" matches, but "1" or "0101" do not.
            switch (strDM.Trim())
            {
                case "101":
                    return "城市一级土地";
                case "102":
                    return "城市二级土地";
                case "103":
                    return "城市三级土地";
                case "104":
                    return "城市四级土地";
                case "105":
                    return "城市五级土地";
                case "106":
                    return "城市六级土地";
                case "107":
                    return "城市七级土地";
                case "108":
                    return "城市八级土地";
                case "109":
                    return "城市九级土地";
                case "110":
                    return "城市十级土地";
                case "111":
                    return "城市十一级土地";
                case "112":
                    return "城市十二级土地";
                case "113":
                    return "城市十三级土地";
                case "114":
                    return "城市十四级土地";
                case "115":
                    return "城市十五级土地";
                // 199 is the only 1xx key above 115, so 116 to 198 return an empty string. The
                // same holds for area digits 2, 3 and 4, which stop at 15 and then jump to 99.
                case "199":
                    return "城市其他等级土地";
                case "201":
                    return "县城一级土地";
                case "202":
                    return "县城二级土地";
                case "203":
                    return "县城三级土地";
                case "204":
                    return "县城四级土地";
                case "205":
                    return "县城五级土地";
                case "206":
                    return "县城六级土地";
                case "207":
                    return "县城七级土地";
                case "208":
                    return "县城八级土地";
                case "209":
                    return "县城九级土地";
                case "210":
                    return "县城十级土地";
                case "211":
                    return "县城十一级土地";
                case "212":
                    return "县城十二级土地";
                case "213":
                    return "县城十三级土地";
                case "214":
                    return "县城十四级土地";
                case "215":
                    return "县城十五级土地";
                case "299":
                    return "县城其他等级土地";
                case "301":
                    return "建制镇一级土地";
                case "302":
                    return "建制镇二级土地";
                case "303":
                    return "建制镇三级土地";
                case "304":
                    return "建制镇四级土地";
                case "305":
                    return "建制镇五级土地";
                case "306":
                    return "建制镇六级土地";
                case "307":
                    return "建制镇七级土地";
                case "308":
                    return "建制镇八级土地";
                case "309":
                    return "建制镇九级土地";
                case "310":
                    return "建制镇十级土地";
                case "311":
                    return "建制镇十一级土地";
                case "312":
                    return "建制镇十二级土地";
                case "313":
                    return "建制镇十三级土地";
                case "314":
                    return "建制镇十四级土地";
                case "315":
                    return "建制镇十五级土地";
                case "399":
                    return "建制镇其他等级土地";
                case "401":
                    return "工矿区一级土地";
                case "402":
                    return "工矿区二级土地";
                case "403":
                    return "工矿区三级土地";
                case "404":
                    return "工矿区四级土地";
                case "405":
                    return "工矿区五级土地";
                case "406":
                    return "工矿区六级土地";
                case "407":
                    return "工矿区七级土地";
                case "408":
                    return "工矿区八级土地";
                case "409":
                    return "工矿区九级土地";
                case "410":
                    return "工矿区十级土地";
                case "411":
                    return "工矿区十一级土地";
                case "412":
                    return "工矿区十二级土地";
                case "413":
                    return "工矿区十三级土地";
                case "414":
                    return "工矿区十四级土地";
                case "415":
                    return "工矿区十五级土地";
                case "499":
                    return "工矿区其他等级土地";
                // Codes starting with 0 or with 5 to 9 end here. So do bare area codes such as
                // "100", which has no case.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Unlike its name pattern, this maps a name to a code: a stamp duty item name goes in and
        /// a nine-digit code comes out. The two 营业帐簿 keys contain a space before the full-width
        /// bracket, and an input without that space returns an empty string.
        /// </summary>
        public static string OD_DM_YHS_XM(string strDM)
        {
            // Every code returned begins with 10111, the prefix that OD_SB_ZFXMDM names 印花税.
            switch (strDM.Trim())
            {
                // 101110101 to 101110110 cover the ten contract names in the order listed here.
                case "购销合同":
                    return "101110101";
                case "加工承揽合同":
                    return "101110102";
                case "建设工程勘察设计合同":
                    return "101110103";
                case "建筑安装工程承包合同":
                    return "101110104";
                case "财产租赁合同":
                    return "101110105";
                case "货物运输合同":
                    return "101110106";
                case "仓储保管合同":
                    return "101110107";
                case "借款合同":
                    return "101110108";
                case "财产保险合同":
                    return "101110109";
                case "技术合同":
                    return "101110110";
                // After the contracts come 101110200, 101110400, 101110501 and 101110599. No name
                // yields a code ending in 0300.
                case "产权转移书据":
                    return "101110200";
                case "营业帐簿 （记载资金的帐簿）":
                    return "101110501";
                case "营业帐簿 （其他帐簿）":
                    return "101110599";
                // The name uses the enumeration comma 、. An ASCII or full-width comma in its place
                // returns an empty string.
                case "权利、许可证照":
                    return "101110400";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns "code-name" text rather than a bare name, for example "20101-普通商品住房". Callers
        /// that need only the name must split on the first '-'.
        /// </summary>
        public static string OD_DM_QS_QSZYDX(string strDM)
        {
            // The code is looked up after trimming, but the code placed before the dash is a
            // literal in each case, not the argument.
            switch (strDM.Trim())
            {
                // 10000 has no children. 20000 splits into 20100 and 20200, whose members 201nn
                // and 202nn use the same last digits for the same kind of house.
                case "10000":
                    return "10000-土地";
                case "20000":
                    return "20000-房屋";
                case "20100":
                    return "20100-增量房";
                // 20101 and 20201 give the same name after the dash. A caller that keeps only the
                // name loses whether the house was 增量房 or 存量房.
                case "20101":
                    return "20101-普通商品住房";
                case "20102":
                    return "20102-非普通商品住房";
                // The text for 20103 is "障性住房", while 20203 gives "保障性住房". The two strings are not
                // equal, so code that compares names sees them as different.
                case "20103":
                    return "20103-障性住房";
                case "20104":
                    return "20104-其他住房";
                case "20105":
                    return "20105-非住房";
                case "20200":
                    return "20200-存量房";
                case "20201":
                    return "20201-普通商品住房";
                case "20202":
                    return "20202-非普通商品住房";
                case "20203":
                    return "20203-保障性住房";
                case "20204":
                    return "20204-其他住房";
                case "20205":
                    return "20205-非住房";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns "code-name" text. 10 and 20 are group headers (land use right and house
        /// ownership), and their children share the first digit.
        /// </summary>
        public static string OD_DM_QS_QSZYFS(string strDM)
        {
            // Keys are two-digit texts, and the dash in each result is an ASCII hyphen.
            switch (strDM.Trim())
            {
                case "10":
                    return "10-土地使用权";
                case "11":
                    return "11-出让";
                case "12":
                    return "12-转让";
                // The same names recur in both groups: 13 and 22 are 赠与, 14 and 23 交换, 15 and 24
                // 作价入股, and 19 and 29 其他. Only the code before the dash tells them apart.
                case "13":
                    return "13-赠与";
                case "14":
                    return "14-交换";
                case "15":
                    return "15-作价入股";
                case "19":
                    return "19-其他";
                case "20":
                    return "20-房屋所有权";
                case "21":
                    return "21-买卖";
                case "22":
                    return "22-赠与";
                case "23":
                    return "23-交换";
                case "24":
                    return "24-作价入股";
                case "29":
                    return "29-其他";
                // 16 to 18 and 25 to 28 have no case and reach this line.
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns "code-name" text. 100 and 200 are group headers (land and house), and the 1xx
        /// and 2xx codes fall under them.
        /// </summary>
        public static string OD_DM_QS_QSZYYT(string strDM)
        {
            switch (strDM.Trim())
            {
                // Land uses are 101 to 104 and 199, and house uses are 201 to 206 and 299. Other
                // codes return an empty string.
                case "100":
                    return "100-土地";
                case "101":
                    return "101-居住用地";
                case "102":
                    return "102-商业用地";
                case "103":
                    return "103-工业用地";
                case "104":
                    return "104-综合用地";
                case "199":
                    return "199-其他用地";
                case "200":
                    return "200-房屋";
                case "201":
                    return "201-居住";
                case "202":
                    return "202-商业";
                case "203":
                    return "203-办公";
                case "204":
                    return "204-商住";
                case "205":
                    return "205-附属建筑";
                case "206":
                    return "206-工业";
                case "299":
                    return "299-其他";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps a small category number to a "ZL" code. Some inputs share a code: "1" and "7" both
        /// give ZL1001003. Input "2" has no case and returns an empty string.
        /// </summary>
        public static string OD_DM_CW_LB(string strDM)
        {
            // The key is compared as text, so "01" does not match "1" and returns an empty string.
            switch (strDM.Trim())
            {
                case "0":
                    return "ZL1001001";
                // No input yields ZL1001004 to ZL1001009, ZL1001011, ZL1001013, ZL1001014 or
                // ZL1001035.
                case "1":
                    return "ZL1001003";
                case "7":
                    return "ZL1001003";
                case "3":
                    return "ZL1001036";
                case "5":
                    return "ZL1001037";
                case "4":
                    return "ZL1001038";
                case "6":
                    return "ZL1001039";
                case "8":
                    return "ZL1001024";
                case "9":
                    return "ZL1001044";
                // The outputs do not follow input order: 10 gives ZL1001015 and 11 gives
                // ZL1001002. Inputs above 35 return an empty string.
                case "10":
                    return "ZL1001015";
                case "11":
                    return "ZL1001002";
                case "12":
                    return "ZL1001018";
                case "13":
                    return "ZL1001019";
                case "14":
                    return "ZL1001020";
                case "15":
                    return "ZL1001021";
                case "16":
                    return "ZL1001022";
                case "17":
                    return "ZL1001012";
                case "18":
                    return "ZL1001017";
                case "19":
                    return "ZL1001010";
                case "20":
                    return "ZL1001016";
                case "21":
                    return "ZL1001023";
                case "22":
                    return "ZL1001025";
                case "23":
                    return "ZL1001026";
                case "24":
                    return "ZL1001027";
                case "25":
                    return "ZL1001028";
                case "26":
                    return "ZL1001029";
                case "27":
                    return "ZL1001030";
                case "28":
                    return "ZL1001031";
                case "29":
                    return "ZL1001032";
                case "30":
                    return "ZL1001033";
                case "31":
                    return "ZL1001034";
                case "32":
                    return "ZL1001043";
                case "33":
                    return "ZL1001041";
                case "34":
                    return "ZL1001040";
                case "35":
                    return "ZL1001042";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Uses "1" for "是" and "2" for "否". This differs from OD_SB_ZFBZ, which uses "Y" and "N".
        /// Any other value gives an empty string.
        /// </summary>
        public static string OD_DM_JJKFQ(string strDM)
        {
            // After trimming, only "1" and "2" are recognised. "01", "Y" or "是" return an empty
            // string.
            string text = strDM.Trim();
            if (text != null)
            {
                if (text == "1")
                {
                    return "是";
                }
                if (text == "2")
                {
                    return "否";
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps a land-use tax item code to a key string starting with "zszm_". Code 101180103
        /// returns "" on purpose, the same result as an unknown code. The five-digit key 10107 maps
        /// to "zszm_zys".
        /// </summary>
        public static string OD_SD_Comlst_GDZYS_ZSPM(string strMC)
        {
            // The nine-digit keys begin with 10118. OD_SB_ZFXMDM names that prefix 耕地占用税, and
            // OD_SD_Comlst_ZSXM maps it to "zspm_gdzys_xl".
            switch (strMC.Trim())
            {
                case "101180101":
                    return "zszm_jbnt";
                case "101180102":
                    return "zszm_jbgd";
                case "101180103":
                    return "";
                case "101180200":
                    return "zszm_ld";
                case "101180300":
                    return "zszm_mcd";
                case "101180400":
                    return "zszm_ntsld";
                case "101180500":
                    return "zszm_yzsm";
                // 101189800 breaks the step of 100 seen in the keys above it. The key is still
                // matched as a whole.
                case "101189800":
                    return "zszm_qtnyyd";
                // The nine-digit 10107 codes used as the middle segment in OD_SD_Comlst_ZYS_CS are
                // not listed here, so they return an empty string.
                case "10107":
                    return "zszm_zys";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns resource tax parameters for a key of the form "area*item*detail", where the
        /// parts are joined by '*'. The third part may be empty, leaving the key ending in '*'. The
        /// result always has five elements: a Y/N flag, "unit code-unit name", a small number as
        /// text, and two decimal values as text. An unknown key returns {"0", "", "0", "0", "0"}.
        /// </summary>
        public static string[] OD_SD_Comlst_ZYS_CS(string strMC)
        {
            // Every branch fills all five slots, so callers can index 0–4 without null checks on a
            // matched key or on the default.
            string[] zysCs = new string[5];
            // Trim applies to the whole key only, so spaces around a '*' stay in place and cause a
            // miss. The parts are never split or parsed; each key is one literal case.
            switch (strMC.Trim())
            {
                // The match is on the whole trimmed key. A key whose detail segment differs, or is
                // empty where the case expects a value, misses and falls to the default.
                // "22301000000*101071101*" does not match the cases that end in a sixteen-digit
                // detail code.
                case "22301000000*101071101*1010711012230001":
                    // Most items have one row for each of fourteen area values: 22300000000 to
                    // 22312000000, and 22327000000. No key uses 22313000000 to 22326000000, so
                    // those areas always get the default.
                    zysCs[0] = "Y";
                    // The unit is "code-name" text, and the name equals what OD_DM_JLDW returns
                    // for the code before the dash. 0211 is 吨 there, and 0511, used further down,
                    // is 立方米（方）.
                    zysCs[1] = "0211-吨";
                    // Where a detail segment is present, it is the item segment followed by seven
                    // more digits, for example 101071101 plus 2230001. A key whose detail does not
                    // repeat its item matches nothing.
                    zysCs[2] = "2";
                    // Slots 3 and 4 differ by area in this block. Most areas get 0.65 and 1.54,
                    // while 22303000000 and 22309000000 get 0.68 and 1.47. 22304000000,
                    // 22305000000 and 22308000000 get 0.7 and 1.43.
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22302000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22303000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.68";
                    zysCs[4] = "1.47";
                    break;
                case "22304000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.7";
                    zysCs[4] = "1.43";
                    break;
                case "22305000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.7";
                    zysCs[4] = "1.43";
                    break;
                case "22306000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22307000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22308000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.7";
                    zysCs[4] = "1.43";
                    break;
                case "22309000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.68";
                    zysCs[4] = "1.47";
                    break;
                case "22310000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22311000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22312000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                case "22327000000*101071101*1010711012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    // 22327000000 is the last area in each block. Here it has the 0.65 and 1.54
                    // values of most other areas.
                    zysCs[3] = "0.65";
                    zysCs[4] = "1.54";
                    break;
                // The same item appears with detail 2230001 and 2230002 with different values.
                // Which row applies depends entirely on the third segment the caller builds.
                case "22300000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    // With detail 2230002, slots 3 and 4 are "1" for every area. 22300000000 has a
                    // row here although it has none for 2230001.
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101071101*1010711012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                // For items listed with an empty detail segment, the caller must end the key with
                // '*'. Omitting the trailing '*' misses every case.
                case "22300000000*101071102*":
                    zysCs[0] = "Y";
                    // Apart from the key, each row of this block repeats the 101071101 2230002
                    // values exactly, so callers get identical arrays for both.
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101071102*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101071103*":
                    zysCs[0] = "Y";
                    // Item 101071103 is the first to use unit 0511 instead of 0211. The other four
                    // slots match those of 101071102.
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101071103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101071104*":
                    zysCs[0] = "Y";
                    // 101071104 returns the same array as 101071102 for every area.
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101071104*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                // Slot 0 is "N" for this item and "Y" for the item above, with the other four
                // slots the same. The flag is the only difference a caller sees between them.
                case "22300000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101071201*":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    // Slot 2 changes from "2" to "1" from this item on. The flag, the unit and
                    // slots 3 and 4 are unchanged.
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101072101*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                // Only three areas have a row for details 2230001 to 2230003 of this item, one
                // area each, and slot 4 holds five-digit values here. Any other area with those
                // details gets the default.
                case "22311000000*101072102*1010721022230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1.1";
                    // Slot 4 here is "11376", and the next two rows give "33585" with slot 3 at
                    // "1.3". A caller parsing the slots as numbers must allow values far above 1.
                    zysCs[4] = "11376";
                    break;
                case "22327000000*101072102*1010721022230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1.3";
                    zysCs[4] = "33585";
                    break;
                case "22310000000*101072102*1010721022230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1.3";
                    zysCs[4] = "33585";
                    break;
                case "22300000000*101072102*1010721022230004":
                    // Detail 2230004 has a row for all fourteen areas, with slots 3 and 4 at "1".
                    // An area without its own 2230001 to 2230003 row still matches when the key
                    // ends in 2230004.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101072102*1010721022230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101072103*":
                    // 101072103, 101072105, 101072110 and 101072111 all take an empty detail and
                    // return the same array as 101072101.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101072103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101072105*":
                    // Same five values as 101072103; only the item segment of the key differs.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101072105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101072110*":
                    // Same five values again for 101072110, for each of the fourteen areas.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101072110*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101072111*":
                    // 101072111 repeats the 101072110 rows one for one.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101072111*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                // Detail 2230001 of this item exists for one area only and detail 2230003 for one
                // other. All listed areas share the 2230002 row.
                case "22303000000*101073101*1010731012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    // For this single area, slot 3 is "6" and slot 4 is "9.59". The 2230003 row
                    // below gives "5" and "12.5" for another single area.
                    zysCs[3] = "6";
                    zysCs[4] = "9.59";
                    break;
                case "22300000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073101*1010731012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073101*1010731012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "5";
                    zysCs[4] = "12.5";
                    break;
                case "22300000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    // Slot 2 returns to "2" for 101073103 and 101073105. The flag, the unit and
                    // the last two slots match the 101071102 rows.
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073103*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073105*":
                    // 101073105 gives the same arrays as 101073103 for each area.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073105*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073110*":
                    // Flag "N" together with unit 0511 occurs only in this item and in 101073111.
                    // Every other "N" row uses 0211.
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073110*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073111*":
                    // 101073111 repeats 101073110 row for row.
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073111*":
                    zysCs[0] = "N";
                    zysCs[1] = "0511-立方米（方）";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    // For 101073201 the three detail rows differ in slot 3: 0.25, 0.5 and 0.2.
                    // Slot 4 is 1.53 for the first two and 1.42 for the third, and the values are
                    // the same for all fourteen areas.
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22301000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22302000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22303000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22304000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22305000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22306000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22307000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22308000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22309000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22310000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22311000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22312000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22327000000*101073201*1010732012230001":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.25";
                    zysCs[4] = "1.53";
                    break;
                case "22300000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    // Same as the 2230001 row except slot 3, which is 0.5 instead of 0.25.
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22301000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22302000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22303000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22304000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22305000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22306000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22307000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22308000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22309000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22310000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22311000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22312000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22327000000*101073201*1010732012230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.5";
                    zysCs[4] = "1.53";
                    break;
                case "22300000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    // The 2230003 rows lower slot 3 to 0.2 and slot 4 to 1.42.
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22301000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22302000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22303000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22304000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22305000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22306000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22307000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22308000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22309000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22310000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22311000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22312000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                case "22327000000*101073201*1010732012230003":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "0.2";
                    zysCs[4] = "1.42";
                    break;
                // This item has rows both with a detail code and with an empty detail, so
                // "…*101073201*" and "…*101073201*1010732012230001" return different values.
                case "22300000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073201*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073202*":
                    // 101073202 takes only an empty detail and returns the same array as the
                    // empty-detail rows of 101073201.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073202*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    // 101073214 and 101073217 use slot 2 "1", like 101072101 and the items after
                    // it.
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073214*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073217*":
                    // Identical to 101073214 for each area.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073217*":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073299*1010732992230001":
                    // For 101073299 the four detail rows differ only in slots 0 and 2. 2230001
                    // gives N and 1, 2230002 gives Y and 1, 2230003 gives N and 2, and 2230004
                    // gives Y and 2. Slots 1, 3 and 4 stay 0211-吨, 1 and 1.
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073299*1010732992230001":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073299*1010732992230002":
                    // The flag turns to "Y" for detail 2230002; everything else matches the
                    // 2230001 row.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073299*1010732992230002":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "1";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073299*1010732992230003":
                    // Detail 2230003 brings back "N" and sets slot 2 to "2".
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073299*1010732992230003":
                    zysCs[0] = "N";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22300000000*101073299*1010732992230004":
                    // Detail 2230004 keeps slot 2 at "2" with the "Y" flag.
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22301000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22302000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22303000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22304000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22305000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22306000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22307000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22308000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22309000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22310000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22311000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22312000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                case "22327000000*101073299*1010732992230004":
                    zysCs[0] = "Y";
                    zysCs[1] = "0211-吨";
                    zysCs[2] = "2";
                    zysCs[3] = "1";
                    zysCs[4] = "1";
                    break;
                // The default puts "0" in slot 0 rather than "Y" or "N", and an empty unit in slot
                // 1. Callers can detect a miss by either of these.
                default:
                    zysCs[0] = "0";
                    zysCs[1] = "";
                    // The numeric slots default to "0", a value that no matched row uses in slot
                    // 2, 3 or 4.
                    zysCs[2] = "0";
                    zysCs[3] = "0";
                    zysCs[4] = "0";
                    break;
            }
            // A new array is built on every call, so changing its elements does not affect later
            // lookups.
            return zysCs;
        }
        /// <summary>
        /// Maps a taxpayer status code to its name. It uses two-digit codes 01–12 and 99, and a
        /// single digit such as "3" does not match "03".
        /// </summary>
        public static string OD_DM_NSRZT(string strDM)
        {
            // After trimming, codes 13 to 98 and 00 have no case and return an empty string.
            switch (strDM.Trim())
            {
                case "01":
                    return "受理";
                case "02":
                    return "筹建期";
                case "03":
                    return "正常";
                case "04":
                    return "停业";
                case "05":
                    return "非正常";
                case "06":
                    return "清算";
                case "07":
                    return "注销";
                case "08":
                    return "非正常户注销";
                case "09":
                    return "报验";
                case "10":
                    return "核销报验";
                case "11":
                    return "中断缴费";
                case "12":
                    return "恢复缴费";
                // 99 is the catch-all status and returns 其他, the same text that OD_DM_NSQX gives
                // for 99.
                case "99":
                    return "其他";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Same mapping as OD_DM_DJLB_01: "1" is a person and "0" is an entity. "2" returns an
        /// empty string.
        /// </summary>
        public static string OD_DM_DJLB_yhs(string strDM)
        {
            string text = strDM.Trim();
            if (text != null)
            {
                if (text == "1")
                {
                    return "个人";
                }
                // This method and OD_DM_DJLB_01 contain the same two tests. A change to one does
                // not carry over to the other, so both need the same edit.
                if (text == "0")
                {
                    return "单位";
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Maps a tax period code to its name. "06" is month, "08" is quarter and "10" is year.
        /// Codes are two digits with a leading zero.
        /// </summary>
        public static string OD_DM_NSQX(string strDM)
        {
            // Codes 13 to 98 and 00 have no case, and the result for them is an empty string.
            switch (strDM.Trim())
            {
                case "01":
                    return "一天";
                case "02":
                    return "三天";
                case "03":
                    return "五天";
                case "04":
                    return "十天";
                case "05":
                    return "十五天";
                case "06":
                    return "月";
                case "07":
                    return "六十天";
                case "08":
                    return "季";
                case "09":
                    return "半年";
                case "10":
                    return "年";
                case "11":
                    return "次";
                case "12":
                    return "定额期";
                case "99":
                    return "其他";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Builds a date string from rq, chosen by lx. "bq" gives rq itself as yyyy-MM-dd. "xq"
        /// gives the 1st of the next month, "sq" the 1st of the previous month and "ssq" the 1st of
        /// the month two before. Any other lx returns "1900-01-01" without parsing rq.
        /// </summary>
        public static String get_rq(String rq, String lx)
        {
            // This value is returned unchanged when lx matches none of the four branches.
            String qsrq = "1900-01-01";
            // lx is compared with ==, an exact, case-sensitive test. "BQ" or " bq" matches no
            // branch, and the default date is returned without touching rq. A null lx also falls
            // through.
            if (lx == "bq")
            {
                // rq is parsed with Convert.ToDateTime on each use, which follows the current
                // culture, so a string that does not parse there throws FormatException. Several
                // branches also take rq.Substring(0, 4) as the year, which requires rq to start
                // with the four-digit year.
                if (Convert.ToDateTime(rq).Month >= 10)
                {
                    // When the month is 10 to 12, the year comes from the parsed date rather than
                    // the text. Only Year, Month and Day are used, so any time of day in rq is
                    // dropped.
                    if (Convert.ToDateTime(rq).Day >= 10)
                    {
                        // Zero padding is done by hand: "-0" is added when the month or day is a
                        // single digit. For example, "2023/3/5" becomes "2023-03-05" and
                        // "2023-11-5" becomes "2023-11-05".
                        rq = Convert.ToDateTime(rq).Year + "-" + Convert.ToDateTime(rq).Month.ToString() + "-" + Convert.ToDateTime(rq).Day.ToString();
                    }
                    else
                    {
                        // For example, "2023-10-07 14:00" gives Year 2023, Month 10 and Day 7, so
                        // the result is "2023-10-07".
                        rq = Convert.ToDateTime(rq).Year + "-" + Convert.ToDateTime(rq).Month.ToString() + "-0" + Convert.ToDateTime(rq).Day.ToString();
                    }
                }
                else
                {
                    // A null rq converts to DateTime.MinValue, month 1 and day 1. It therefore
                    // reaches rq.Substring below, which throws NullReferenceException.
                    if (Convert.ToDateTime(rq).Day >= 10)
                    {
                        // In this branch the year comes from the first four characters of rq
                        // rather than the parsed date. An input such as "23-3-5" that parses but
                        // does not start with the year gives a wrong prefix or throws.
                        rq = rq.Substring(0, 4) + "-0" + Convert.ToDateTime(rq).Month.ToString() + "-" + Convert.ToDateTime(rq).Day.ToString();
                    }
                    else
                    {
                        // For example, "2024-02-03" gives "2024" + "-0" + "2" + "-0" + "3", that
                        // is "2024-02-03". rq is reassigned only after the whole right-hand side
                        // is evaluated, so each conversion still parses the input.
                        rq = rq.Substring(0, 4) + "-0" + Convert.ToDateTime(rq).Month.ToString() + "-0" + Convert.ToDateTime(rq).Day.ToString();
                    }
                }
                // ToString on a string returns the same string, so qsrq receives the formatted
                // date unchanged.
                qsrq = rq.ToString();
            }
            else if (lx == "xq")
            {
                // December rolls over to January of the next year. For example, "2023-12-15" gives
                // "2024-01-01".
                if (Convert.ToDateTime(rq).Month == 12)
                {
                    // The year is taken from the parsed date here, so this branch does not need rq
                    // to start with the year.
                    rq = (Convert.ToDateTime(rq).Year + 1) + "-01-01";
                }
                else
                {
                    // The test is on the current month, so months 1–8 become 02–09 with a padded
                    // zero, and months 9–11 become 10–12 without one. For example, month 8 gives
                    // "-09-01" and month 9 gives "-10-01".
                    if (Convert.ToDateTime(rq).Month < 9)
                    {
                        // For example, "2023-01-31" gives "2023-02-01", and the day of rq never
                        // matters. A null rq converts to month 1 and reaches this line, where
                        // rq.Substring throws NullReferenceException.
                        rq = rq.Substring(0, 4) + "-0" + (Convert.ToDateTime(rq).Month + 1) + "-01";
                    }
                    else
                    {
                        // For example, "2023-11-15" gives "2023-12-01".
                        rq = rq.Substring(0, 4) + "-" + (Convert.ToDateTime(rq).Month + 1) + "-01";
                    }
                }
                // Each xq result is the first day of a month.
                qsrq = rq.ToString();
            }
            else if (lx == "sq")
            {
                // January rolls back to December of the previous year. For example, "2024-01-20"
                // gives "2023-12-01".
                if (Convert.ToDateTime(rq).Month == 1)
                {
                    // A null rq converts to DateTime.MinValue, whose month is 1, so this branch
                    // runs and returns "0-12-01" rather than throwing.
                    rq = (Convert.ToDateTime(rq).Year - 1) + "-12-01";
                }
                else
                {
                    // Months 2–10 give 01–09 with a padded zero, and months 11–12 give 10–11. For
                    // example, month 10 gives "-09-01" and month 11 gives "-10-01".
                    if (Convert.ToDateTime(rq).Month < 11)
                    {
                        // For example, "2023-05-20" gives "2023" + "-0" + 4 + "-01", that is
                        // "2023-04-01".
                        rq = rq.Substring(0, 4) + "-0" + (Convert.ToDateTime(rq).Month - 1) + "-01";
                    }
                    else
                    {
                        // For example, "2023-12-08" gives "2023-11-01".
                        rq = rq.Substring(0, 4) + "-" + (Convert.ToDateTime(rq).Month - 1) + "-01";
                    }
                }
                qsrq = rq.ToString();
            }
            else if (lx == "ssq")
            {
                // January and February step back into the previous year: "2024-01-xx" gives
                // "2023-11-01" and "2024-02-xx" gives "2023-12-01".
                if (Convert.ToDateTime(rq).Month == 1)
                {
                    // A null rq also reaches this branch, because it converts to
                    // DateTime.MinValue, and returns "0-11-01".
                    rq = (Convert.ToDateTime(rq).Year - 1) + "-11-01";
                }
                else if (Convert.ToDateTime(rq).Month == 2)
                {
                    // For example, "2024-02-29" gives "2023-12-01"; the day is never used.
                    rq = (Convert.ToDateTime(rq).Year - 1) + "-12-01";
                }
                else if (Convert.ToDateTime(rq).Month == 12)
                {
                    // Only December yields a two-digit target month (10). November gives 9 and
                    // goes to the padded branch below, so "2023-11-xx" gives "2023-09-01".
                    rq = rq.Substring(0, 4) + "-" + (Convert.ToDateTime(rq).Month - 2) + "-01";
                }
                else
                {
                    // For months 3–11 the target month is 1–9 and is padded. For example, March
                    // gives "-01-01".
                    rq = rq.Substring(0, 4) + "-0" + (Convert.ToDateTime(rq).Month - 2) + "-01";
                }
                // Each ssq result is the first day of the month two before the month of rq.
                qsrq = rq.ToString();
            }
            // The caller receives either the text built in a branch or "1900-01-01". The result is
            // never null, although a failed conversion or Substring throws before this line.
            return qsrq;
        }
        /// <summary>
        /// Maps an XLA06 business type code to its name. The code must match all nine characters
        /// after trimming.
        /// </summary>
        public static string OD_DM_CW_XMLX(string strDM)
        {
            // Keys are compared case-sensitively, so "xla060001" returns an empty string.
            switch (strDM.Trim())
            {
                // The six codes run from XLA060001 to XLA060006 without gaps. XLA060007 or
                // XLA060000 return an empty string.
                case "XLA060001":
                    return "运输";
                case "XLA060002":
                    return "装卸";
                case "XLA060003":
                    return "堆存";
                case "XLA060004":
                    return "代理";
                case "XLA060005":
                    return "港务管理";
                case "XLA060006":
                    return "其他业务";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps a one-letter pollutant category to its name: A, W, S or N. The match is
        /// case-sensitive, so "a" returns an empty string.
        /// </summary>
        public static string OD_DM_WRLB(string strDM)
        {
            // After trimming, only the four single upper-case letters are recognised. Full words,
            // or the Chinese names themselves, return an empty string.
            string text = strDM.Trim();
            if (text != null)
            {
                // The four tests are mutually exclusive, so their order has no effect on the
                // result.
                if (text == "A")
                {
                    return "大气污染物";
                }
                if (text == "W")
                {
                    return "水污染物";
                }
                if (text == "S")
                {
                    return "固体废物";
                }
                if (text == "N")
                {
                    return "噪声";
                }
            }
            return string.Empty;
        }
    }
}
