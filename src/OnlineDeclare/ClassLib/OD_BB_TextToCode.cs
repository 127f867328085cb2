/*
 * Translates the Chinese labels shown on tax declaration forms into the fixed code strings those
 * forms store, and supplies a few helpers that turn null or empty values into defaults. Every
 * method is a self-contained lookup with no shared state. Most methods trim their argument and
 * then need an exact match, so spelling, full-width punctuation and suffixes must match character
 * for character. Unmatched input falls back to "0", string.Empty or "", depending on the method,
 * so a caller must test for the fallback of the method it calls. One lookup reads its table from
 * an XML file beside the executable on every call, and one maps codes back to names.
 */
using System;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// Every member is a public static method and the class has no fields, so the methods can be
    /// called in any order without setup. Only OD_ComlLstData touches anything outside its own
    /// arguments: it reads an XML file.
    /// </summary>
    public class OD_BB_TextToCode
    {

        /// <summary>
        /// 转换成品油的品种代码
        /// </summary>
        /// <param name="strMC"></param>
        /// <returns></returns>
        public static string OD_ZZ_CPYGXCMX_PXHDM(string strMC)
        {
            // Trims surrounding whitespace, then needs an exact match that includes the '#' grade
            // mark and any sign. For example, ' 柴油-10# ' trims to '柴油-10#' and returns '203'. A
            // null argument throws NullReferenceException at Trim.
            switch (strMC.Trim())
            {
                case "汽油90#":
                    return "101";
                case "汽油93#":
                    return "102";
                case "汽油95#":
                    return "103";
                case "汽油97#":
                    return "104";
                case "汽油其他":
                    return "199";
                case "柴油+5#":
                    return "201";
                case "柴油0#":
                    return "202";
                case "柴油-10#":
                    return "203";
                case "柴油-20#":
                    return "204";
                case "柴油-35#":
                    return "205";
                case "柴油其他":
                    return "299";
                // '0' marks a name that was not found. It differs from every real code here, since
                // all of those have three digits, and the two '其他' entries already have their own
                // codes, 199 and 299.
                default:
                    return "0";
            }

        }

        #region 消费税

        /// <summary>
        /// Maps a refined-oil product name to a nine-digit consumption-item code. The codes do not
        /// follow the order of the labels: '汽油' gives '101020609' while '柴油' gives '101020603', so
        /// the mapping must be read from the table itself.
        /// </summary>
        public static string OD_XF_CPY_XFPDM(string mc)
        {
            switch (mc.Trim())
            {
                case "汽油":
                    return "101020609";
                case "柴油":
                    return "101020603";
                case "石脑油":
                    return "101020605";
                case "溶剂油":
                    return "101020606";
                case "燃料油":
                    return "101020608";
                case "润滑油":
                    return "101020607";
                case "航空煤油":
                    return "101020604";
                // Unlike the grade lookup above, an unknown name returns string.Empty rather than
                // "0". A caller that tests for "0" would therefore miss the failure.
                default:
                    return string.Empty;
            }

        }


        public static string OD_XF_CPY_XFSKSPZMX_PZLBDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "增值税专用发票":
                    return "0";
                case "海关进口消费税专用缴款书":
                    return "0";
                case "代扣代收税款凭证":
                    return "0";
                default:
                    return "0";
            }

        }

        public static string OD_XF_YL_GPHJY(string strMC)
        {
            switch (strMC.Trim())
            {
                case "红塔山（软经典）":
                    return "0";
                case "林海灵芝（硬扁16支）":
                    return "0";
                case "雄狮（红老板）":
                    return "0";
                case "雄狮（红）":
                    return "0";
                case "哈尔滨（硬黄）":
                    return "0";
                case "哈尔滨（软黄）":
                    return "0";
                case "红梅（软黄）":
                    return "0";
                case "老仁义（软红）":
                    return "0";
                case "老仁义（和谐）":
                    return "0";
                case "老仁义（吉祥）":
                    return "0";
                case "林海灵芝（软白）":
                    return "0";
                case "林海灵芝（软红）":
                    return "0";
                case "林海灵芝（硬白）":
                    return "0";
                case "林海灵芝（硬红）":
                    return "0";
                case "林海灵芝（如意）":
                    return "0";
                case "葡萄（软红）":
                    return "0";
                case "大丰收（软）":
                    return "0";
                case "大丰收（硬）":
                    return "0";
                case "海洋（软特醇）":
                    return "0";
                case "红金龙（九州腾龙红）":
                    return "0";
                case "红金龙（软精品）":
                    return "0";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Matches the full tobacco category label. The nested full-width parentheses, the '/条'
        /// unit and the threshold wording must all be given exactly after trimming. The four
        /// cigarette labels differ only in the 以下/以上（含70元） wording and in 从量/从价. For example, the
        /// 以下, 从价计算 label gives '101020102', and its 以上 counterpart gives '101020101'.
        /// </summary>
        public static string OD_XF_YLDM_XFPDM(string mc)
        {
            switch (mc.Trim())
            {
                case "卷烟（调拨价70元（不含增值税）/条以下，从量计算）":
                    return "101020105";
                case "卷烟（调拨价70元（不含增值税）/条以上（含70元），从量计算）":
                    return "101020104";
                case "卷烟（调拨价70元（不含增值税）/条以下，从价计算）":
                    return "101020102";
                case "卷烟（调拨价70元（不含增值税）/条以上（含70元），从价计算）":
                    return "101020101";
                case "雪茄烟":
                    return "101020107";
                case "烟丝":
                    return "101020108";
                // Any label not matched above, including a cigarette label with ASCII instead of
                // full-width parentheses, returns string.Empty.
                default:
                    return string.Empty;
            }

        }

        /// <summary>
        /// Maps the cigarette origin type: 国产, 进口, 罚没 and '其他' get the two-digit codes '01' to
        /// '04'. Unmatched text returns the single character "0", which differs from the '04' of
        /// the explicit '其他' case, so the two outcomes can be told apart.
        /// </summary>
        public static string OD_XF_JYPF_NSSBPFMXB_JYLXDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "国产卷烟":
                    return "01";
                case "进口卷烟":
                    return "02";
                case "罚没卷烟":
                    return "03";
                case "其他":
                    return "04";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Maps the five class names '一类卷烟' to '五类卷烟' to '01' through '05' in order. Matching is
        /// exact after trimming, so a shortened form such as '一类' returns "0".
        /// </summary>
        public static string OD_XF_JYPF_NSSBPFMXB_JYLBDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "一类卷烟":
                    return "01";
                case "二类卷烟":
                    return "02";
                case "三类卷烟":
                    return "03";
                case "四类卷烟":
                    return "04";
                case "五类卷烟":
                    return "05";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Expects the dropdown text with its rate suffix: '化妆品:30%' returns '101020300', but '化妆品'
        /// alone returns "0". The ASCII colon and percent sign are part of the key. Two labels
        /// share '101020499', which a switch allows because only the case labels, not the returned
        /// values, must be unique.
        /// </summary>
        public static string OD_XF_QT_XFPDM(string mc)
        {
            switch (mc.Trim())
            {
                case "化妆品:30%":
                    return "101020300";
                case "贵重首饰及珠宝宝石:10%":
                    return "101020499";
                case "其他金银首饰及珠宝玉石":
                    return "101020499";
                case "金银首饰(铂金首饰、钻石及钻石饰品):5%":
                    return "101020401";
                case "鞭炮焰火:15%":
                    return "101020500";
                case "汽车轮胎:17%":
                    return "101020700";
                case "摩托车(排量＞250毫升):10%":
                    return "101020802";
                case "摩托车(排量≤250毫升):3%":
                    return "101020803";
                case "高尔夫及球具:10%":
                    return "101021100";
                case "高档手表:20%":
                    return "101021200";
                case "游艇:10%":
                    return "101021300";
                case "木制一次性筷子:5%":
                    return "101021400";
                case "实木地板:5%":
                    return "101021500";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Returns the same codes as OD_XF_QT_XFPDM but is keyed by bare names without the rate
        /// suffix. The gold-jewellery label here uses full-width parentheses where the suffixed
        /// version uses ASCII ones, so the two methods do not accept the same text.
        /// </summary>
        public static string OD_XF_QT_XFPDM2(string mc)
        {
            switch (mc.Trim())
            {
                case "化妆品":
                    return "101020300";
                case "贵重首饰及珠宝宝石":
                    return "101020499";
                case "其他金银首饰及珠宝宝石":
                    return "101020499";
                case "金银首饰（铂金首饰、钻石及钻石饰品）":
                    return "101020401";
                case "鞭炮焰火":
                    return "101020500";
                case "汽车轮胎":
                    return "101020700";
                case "摩托车(排量＞250毫升)":
                    return "101020802";
                case "摩托车(排量≤250毫升)":
                    return "101020803";
                case "高尔夫及球具":
                    return "101021100";
                case "高档手表":
                    return "101021200";
                case "游艇":
                    return "101021300";
                case "木制一次性筷子":
                    return "101021400";
                case "实木地板":
                    return "101021500";
                default:
                    return "0";
            }
        }
        
        //应税消费品名称下拉列表转换消费品代码
        public static string OD_XF_QT_XFPDM3(string mc)
        {
            // Matches by substring rather than by exact text, so one dropdown value resolves with
            // or without a rate suffix and with either style of parentheses. For example,
            // '金银首饰(铂金首饰、钻石及钻石饰品):5%' and '金银首饰（铂金首饰、钻石及钻石饰品）' both contain '钻石及钻石饰品' and both
            // give '101020401'. No Trim is needed, because surrounding text does not stop Contains
            // from matching.
            string result = "0";
            // Guards the Contains calls against null. Null and empty input both return the initial
            // "0"; an empty string would not contain any of the keywords anyway.
            if (!string.IsNullOrEmpty(mc))
            {
                // The tests run from top to bottom and the first hit wins. Text that contains
                // several keywords takes the earliest branch, so reordering branches can change
                // the result for such text.
                if (mc.Contains("化妆品"))
                {
                    result = "101020300";
                }
                else if (mc.Contains("贵重首饰及珠宝宝石"))
                {
                    result = "101020499";
                }
                else if (mc.Contains("钻石及钻石饰品"))
                {
                    result = "101020401";
                }
                else if (mc.Contains("鞭炮焰火"))
                {
                    result = "101020500";
                }
                else if (mc.Contains("汽车轮胎"))
                {
                    result = "101020700";
                }
                else if (mc.Contains("＞250毫升"))
                {
                    result = "101020802";
                }
                else if (mc.Contains("排量≤250毫升"))
                {
                    // This test includes '排量', unlike the '＞' test above, so '≤250毫升' without the
                    // '排量' prefix does not match.
                    result = "101020803";
                }
                else if (mc.Contains("高尔夫及球具"))
                {
                    result = "101021100";
                }
                else if (mc.Contains("高档手表"))
                {
                    result = "101021200";
                }
                else if (mc.Contains("游艇"))
                {
                    result = "101021300";
                }
                else if (mc.Contains("木制一次性筷子"))
                {
                    result = "101021400";
                }
                else if (mc.Contains("实木地板"))
                {
                    result = "101021500";
                }
                else if (mc.Contains("其他金银首饰及珠宝玉石"))
                {
                    result = "101020499";
                }
                else
                {
                    // Non-empty text with no keyword ends as "0", the same value as the null and
                    // empty cases.
                    result = "0";
                }
            }
            return result;
        }

        /// <summary>
        /// Passenger-car codes by cylinder-capacity band. The comparison signs '＜', '≤' and '＞' and
        /// the '升' unit must match exactly; for example, '1.5升＜气缸容量≤2.0升' gives '101020903'. The
        /// seven bands run from '101020901' to '101020907', and '中轻型商用客车' has its own code. Unknown
        /// text returns string.Empty.
        /// </summary>
        public static string OD_XF_XQCDM_XFPDM(string mc)
        {
            switch (mc.Trim())
            {
                case "气缸容量≤1.0升":
                    return "101020901";
                case "1.0升＜气缸容量≤1.5升":
                    return "101020902";
                case "1.5升＜气缸容量≤2.0升":
                    return "101020903";
                case "2.0升＜气缸容量≤2.5升":
                    return "101020904";
                case "2.5升＜气缸容量≤3.0升":
                    return "101020905";
                case "3.0升＜气缸容量≤4.0升":
                    return "101020906";
                case "气缸容量＞4.0升":
                    return "101020907";
                case "中轻型商用客车":
                    return "101021000";
                default:
                    return string.Empty;
            }
        }

        public static string OD_XF_QT_PZLBDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "增值税专用发票":
                    return "0";
                case "海关进口消费税专用缴款书":
                    return "0";
                case "代扣代收税款凭证":
                    return "0";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Alcohol item codes: '酒' alone is the group entry '101020200', each sub-type follows, and
        /// '其他酒' is '101020299'. The beer labels carry their price threshold in full-width
        /// parentheses; for example, '啤酒（3000元/吨以上）' gives '101020206'. Unknown text returns
        /// string.Empty.
        /// </summary>
        public static string OD_XF_Jjjj_XFPDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "酒":
                    return "101020200";
                case "粮食白酒（从价计算）":
                    return "101020201";
                case "粮食白酒（从量计算）":
                    return "101020202";
                case "薯类白酒（从价计算）":
                    return "101020203";
                case "薯类白酒（从量计算）":
                    return "101020204";
                case "黄酒":
                    return "101020205";
                case "啤酒（3000元/吨以上）":
                    return "101020206";
                case "啤酒（3000元/吨以下）":
                    return "101020207";
                case "酒精":
                    return "101020208";
                case "其他酒":
                    return "101020299";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region 个人所得税

        /// <summary>
        /// Maps the payment-item category: dividends, interest, royalty income and technical fees
        /// get '01' to '04', '其他' gets '99', and anything else gets "0".
        /// </summary>
        public static string OD_SD_YJKJBG_XMDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "股息":
                    return "01";
                case "利息":
                    return "02";
                case "特许权使用费所得":
                    return "03";
                case "技术费":
                    return "04";
                case "其他":
                    return "99";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Converts a currency name to a three-digit code. The result is a string so that leading
        /// zeros such as the one in '036' survive. Only these fourteen names are known; a name
        /// written differently, such as '人民币' without '元', returns "0".
        /// </summary>
        public static string OD_SD_YJKJBG_HBDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "澳大利亚元":
                    return "036";
                case "加拿大元":
                    return "124";
                case "人民币元":
                    return "156";
                case "法国法郎":
                    return "250";
                case "德国马克":
                    return "280";
                case "香港元":
                    return "344";
                case "日元":
                    return "392";
                case "韩国元":
                    return "410";
                case "澳门元":
                    return "446";
                case "新加坡元":
                    return "702";
                case "瑞士法郎":
                    return "756";
                case "英镑":
                    return "826";
                case "美元":
                    return "840";
                case "欧元":
                    return "978";
                default:
                    return "0";
            }

        }

        /// <summary>
        /// Maps the voucher type: '发票' gives '1', '财政票据' gives '2' and '境外支付单据' gives '3'. Any
        /// other text returns "0".
        /// </summary>
        public static string OD_WHFB_PZDM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "发票":
                    return "1";
                case "财政票据":
                    return "2";
                case "境外支付单据":
                    return "3";
                default:
                    return "0";
            }

        }

        #endregion

        #region 附加税

        /// <summary>
        /// Maps the five appliance names to '01' through '05'. The air conditioner must be given
        /// exactly as '房间空调器', and unmatched text returns "0".
        /// </summary>
        public static string OD_FQ_CLJJSBB(string strMC)
        {
            switch (strMC.Trim())
            {
                case "电视机":
                    return "01";
                case "电冰箱":
                    return "02";
                case "洗衣机":
                    return "03";
                case "房间空调器":
                    return "04";
                case "微型计算机":
                    return "05";
                default:
                    return "0";
            }
        }

        #endregion

        #region 一户式

        /// <summary>
        /// 身份证件类型
        /// </summary>
        /// <param name="strMC"></param>
        /// <returns></returns>
        public static string OD_DM_SFZJLX(string strMC)
        {
            // Identity documents are split by leading digit: organisation documents use 1xx codes
            // and personal ones 2xx codes, with '其他单位证件' at 199 and '其他个人证件' at 299. The cases are
            // not in numeric order (233 and 234 come before 227), which is harmless because a
            // switch matches on the label alone. Unknown text returns string.Empty.
            switch (strMC.Trim())
            {
                case "组织机构代码证":
                    return "101";
                case "营业执照":
                    return "102";
                case "其他单位证件":
                    return "199";
                case "居民身份证":
                    return "201";
                case "军官证":
                    return "202";
                case "武警警官证":
                    return "203";
                case "士兵证":
                    return "204";
                case "军队离退休干部证":
                    return "205";
                case "残疾人证":
                    return "206";
                case "残疾军人证（1-8级）":
                    return "207";
                case "外国护照":
                    return "208";
                case "港澳居民来往内地通行证":
                    return "210";
                case "中华人民共和国往来港澳通行证":
                    return "212";
                case "台湾居民来往大陆通行证":
                    return "213";
                case "大陆居民往来台湾通行证":
                    return "214";
                case "外国人居留证":
                    return "215";
                case "外交官证":
                    return "216";
                case "领事馆证":
                    return "217";
                case "海员证":
                    return "218";
                case "香港身份证":
                    return "219";
                case "台湾身份证":
                    return "220";
                case "澳门身份证":
                    return "221";
                case "外国人身份证件":
                    return "222";
                case "就业失业登记证":
                    return "224";
                case "退休证":
                    return "225";
                case "离休证":
                    return "226";
                case "其他个人证件":
                    return "299";
                case "外国人永久居留证":
                    return "233";
                case "就业创业证":
                    return "234";
                case "中国护照":
                    return "227";
                case "城镇退役士兵自谋职业证":
                    return "228";
                case "医学出生证明":
                    return "291";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 登记注册类型
        /// </summary>
        /// <param name="strMC"></param>
        /// <returns></returns>
        public static string OD_DM_DJZCLX(string strMC)
        {
            // The codes form a hierarchy. A group label such as '联营企业' (140) is followed by its
            // members 141 to 149, and group entries end in zero, e.g. '内资企业' 100 and '私营企业' 170.
            // Full-width punctuation inside labels such as '港、澳、台商投资企业' and '（港澳台商）合资经营企业' is part
            // of the key. Unknown text returns string.Empty.
            switch (strMC.Trim())
            {
                case "内资企业":
                    return "100";
                case "国有企业":
                    return "110";
                case "集体企业":
                    return "120";
                case "股份合作企业":
                    return "130";
                case "联营企业":
                    return "140";
                case "国有联营企业":
                    return "141";
                case "集体联营企业":
                    return "142";
                case "国有与集体联营企业":
                    return "143";
                case "其他联营企业":
                    return "149";
                case "有限责任公司":
                    return "150";
                case "国有独资公司":
                    return "151";
                case "其他有限责任公司":
                    return "159";
                case "股份有限公司":
                    return "160";
                case "国有绝对控股上市企业":
                    return "161";
                case "国有相对控股上市企业":
                    return "162";
                case "非国有控股上市企业":
                    return "163";
                case "国有绝对控股非上市企业":
                    return "164";
                case "国有相对控股非上市企业":
                    return "165";
                case "非国有控股非上市企业":
                    return "166";
                case "私营企业":
                    return "170";
                case "私营独资企业":
                    return "171";
                case "私营合伙企业":
                    return "172";
                case "私营有限责任公司":
                    return "173";
                case "私营股份有限公司":
                    return "174";
                case "其他内资企业":
                    return "190";
                case "港、澳、台商投资企业":
                    return "200";
                case "（港澳台商）合资经营企业":
                    return "210";
                case "（港澳台商）合作经营企业":
                    return "220";
                case "（港澳台商）独资经营公司":
                    return "230";
                case "（港澳台商）投资股份有限公司":
                    return "240";
                case "（港澳台商）外国企业":
                    return "250";
                case "（港澳台商）外企常驻代表机构":
                    return "251";
                case "（港澳台商）提供劳务承包工程作业企业":
                    return "252";
                case "（港澳台商）缴纳预提所得税的企业":
                    return "253";
                case "（港澳台商）国际运输企业":
                    return "254";
                case "（港澳台商）金融和保险企业":
                    return "255";
                case "其他港澳台商外国企业":
                    return "259";
                case "其他港澳台商投资企业":
                    return "290";
                case "外商投资企业":
                    return "300";
                case "中外合资经营企业":
                    return "310";
                case "中外合作经营企业":
                    return "320";
                case "外资企业":
                    return "330";
                case "外商投资股份有限公司":
                    return "340";
                case "外国企业":
                    return "350";
                case "外国企业常驻代表机构":
                    return "351";
                case "提供劳务、承包工程作业企业":
                    return "352";
                case "缴纳预提所得税的企业":
                    return "353";
                case "国际运输企业":
                    return "354";
                case "金融和保险企业":
                    return "355";
                case "其他外国企业":
                    return "359";
                case "其他外商投资企业":
                    return "390";
                case "个体经营":
                    return "400";
                case "个体工商户":
                    return "410";
                case "内资个体":
                    return "411";
                case "港澳台个体":
                    return "412";
                case "外资个体":
                    return "413";
                case "个人合伙":
                    return "420";
                case "内资合伙":
                    return "421";
                case "港澳台合伙":
                    return "422";
                case "外资合伙":
                    return "423";
                case "个人":
                    return "430";
                case "内资个人":
                    return "431";
                case "港澳台个人":
                    return "432";
                case "外资个人":
                    return "433";
                case "个人独资企业":
                    return "440";
                case "事业单位":
                    return "510";
                case "民办非企业单位":
                    return "520";
                case "民办非企业单位（法人）":
                    return "521";
                case "民办非企业单位（合伙）":
                    return "522";
                case "民办非企业单位（个人）":
                    return "523";
                case "国家机关":
                    return "530";
                case "政党机关":
                    return "540";
                case "社会团体":
                    return "550";
                case "基层群众自治组织":
                    return "560";
                case "其他":
                    return "900";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Here '个人' gives '1' and '单位' gives '2'. OD_DM_DJLB_01 and OD_DM_DJLB_yhs map '单位' to "0"
        /// instead, so which method is called decides the code a unit receives.
        /// </summary>
        public static string OD_DM_DJLB(string strMC)
        {
            switch (strMC.Trim())
            {
                case "个人":
                    return "1";
                case "单位":
                    return "2";
                default:
                    return string.Empty;
            }
        }

        //计量单位代码的转换
        public static string OD_DM_JLDW(string strMC)
        {
            // Unlike most lookups here, this switch does not trim, so ' 吨' with a leading space is
            // not found. A null argument reaches the default branch and returns string.Empty
            // instead of throwing. Labels mix ASCII and full-width parentheses, e.g. '千克(公斤)' and
            // '千米（公里）', and must be given exactly as written.
            switch (strMC)
            {
                case "分":
                    return "0108";
                case "角":
                    return "0109";
                case "元":
                    return "0110";
                case "千元":
                    return "0111";
                case "万元":
                    return "0112";
                case "亿元":
                    return "0113";
                // The first two digits group units of one kind. The mass units run from '两' at
                // 0206 up to '磅' at 0214, although their cases are spread through the switch
                // rather than listed together.
                case "毫克":
                    return "0208";
                case "克":
                    return "0209";
                case "千克(公斤)":
                    return "0210";
                case "吨":
                    return "0211";
                case "千吨":
                    return "0212";
                case "万吨":
                    return "0213";
                case "毫米":
                    return "0307";
                case "厘米":
                    return "0308";
                case "分米":
                    return "0309";
                case "米":
                    return "0310";
                case "千米（公里）":
                    return "0311";
                case "万米":
                    return "0312";
                case "平方米":
                    return "0410";
                case "平方公里":
                    return "0411";
                case "毫升(立方厘米)":
                    return "0509";
                case "公升(立方分米)":
                    return "0510";
                case "立方米（方）":
                    return "0511";
                case "千立方米":
                    return "0512";
                case "万立方米":
                    return "0513";
                case "亿立方米":
                    return "0514";
                case "份":
                    return "0610";
                case "组":
                    return "0611";
                case "本":
                    return "0612";
                case "箱":
                    return "0613";
                case "卷":
                    return "0614";
                case "瓦（W）":
                    return "0710";
                case "千瓦":
                    return "0711";
                case "万瓦":
                    return "0712";
                case "千瓦时（度）":
                    return "0810";
                case "千千瓦时（千度）":
                    return "0811";
                case "位（Bit）":
                    return "0907";
                case "字节（B）":
                    return "0908";
                case "千字节（KB）":
                    return "0909";
                case "兆字节（MB）":
                    return "0910";
                case "吉字节（GB）":
                    return "0911";
                case "太字节（TB）":
                    return "0912";
                case "皮字节（PB）":
                    return "0913";
                // Counting units share the 10xx range and are not all listed in numeric order; for
                // example, '户' (1036) comes after '项' (1034) and before '株（棵）' (1035) lower down.
                case "个":
                    return "1001";
                case "支":
                    return "1002";
                case "只":
                    return "1003";
                case "把":
                    return "1004";
                case "条":
                    return "1005";
                case "台":
                    return "1006";
                case "架":
                    return "1007";
                case "辆":
                    return "1008";
                case "头":
                    return "1009";
                case "件":
                    return "1010";
                case "双":
                    return "1011";
                case "套":
                    return "1012";
                case "打":
                    return "1013";
                case "包":
                    return "1014";
                case "批":
                    return "1015";
                case "匹":
                    return "1016";
                case "部":
                    return "1017";
                case "座":
                    return "1018";
                case "艘":
                    return "1019";
                case "张":
                    return "1020";
                case "枝":
                    return "1021";
                case "根":
                    return "1022";
                case "块":
                    return "1023";
                case "副":
                    return "1025";
                case "片":
                    return "1026";
                case "瓶":
                    return "1027";
                case "克拉":
                    return "1110";
                case "盎司":
                    return "1111";
                case "斤":
                    return "0207";
                case "标准箱":
                    return "1028";
                case "万支":
                    return "1029";
                case "盒":
                    return "1030";
                case "桶":
                    return "1031";
                case "枚":
                    return "1032";
                case "次":
                    return "1033";
                case "秒":
                    return "1207";
                case "分钟":
                    return "1208";
                case "小时":
                    return "1209";
                case "日":
                    return "1210";
                case "月":
                    return "1211";
                case "季":
                    return "1212";
                case "年":
                    return "1213";
                case "平方厘米":
                    return "0408";
                case "平方分米":
                    return "0409";
                case "户":
                    return "1036";
                case "项":
                    return "1034";
                case "株（棵）":
                    return "1035";
                case "点":
                    return "1037";
                case "平方毫米":
                    return "0407";
                case "两":
                    return "0206";
                case "磅":
                    return "0214";
                case "码":
                    return "0313";
                case "英尺":
                    return "0314";
                case "袋":
                    return "1038";
                case "档":
                    return "1039";
                case "朵":
                    return "1040";
                case "顶":
                    return "1041";
                case "罐":
                    return "1042";
                case "回路":
                    return "1043";
                case "间":
                    return "1044";
                case "捆":
                    return "1045";
                case "例":
                    return "1046";
                case "令":
                    return "1047";
                case "箩":
                    return "1048";
                case "对":
                    return "1049";
                case "门":
                    return "1050";
                case "面":
                    return "1051";
                case "付":
                    return "1052";
                case "盘":
                    return "1053";
                case "具":
                    return "1054";
                case "圈":
                    return "1055";
                case "扇":
                    return "1056";
                case "束":
                    return "1057";
                case "刷":
                    return "1058";
                case "卡":
                    return "1059";
                case "听":
                    return "1060";
                case "筒":
                    return "1061";
                case "粒":
                    return "1062";
                case "串":
                    return "1063";
                case "盏":
                    return "1064";
                case "合":
                    return "1065";
                case "轴":
                    return "1066";
                case "尊":
                    return "1067";
                case "节":
                    return "1068";
                case "万双":
                    return "1069";
                case "板":
                    return "1070";
                case "版":
                    return "1071";
                case "床":
                    return "1078";
                case "羽":
                    return "1079";
                // Any unit text not listed above returns string.Empty.
                default:
                    return string.Empty;
            }
        }
        #endregion
        #region 印花税





        /// <summary>
        /// Holds the same table as OD_SD_YJKJBG_XMDM, kept as a separate copy. A change to one is
        /// not seen by the other, so an edit meant to apply to both must be made twice.
        /// </summary>
        public static string OD_SD_YJKJBG_XMDM_Dishui(string strMC)
        {
            switch (strMC.Trim())
            {
                case "股息":
                    return "01";
                case "利息":
                    return "02";
                case "特许权使用费所得":
                    return "03";
                case "技术费":
                    return "04";
                case "其他":
                    return "99";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Holds the same currency table as OD_SD_YJKJBG_HBDM, duplicated rather than shared, so
        /// each copy has to be updated on its own.
        /// </summary>
        public static string OD_SD_YJKJBG_HBDM_Dishui(string strMC)
        {
            switch (strMC.Trim())
            {
                case "澳大利亚元":
                    return "036";
                case "加拿大元":
                    return "124";
                case "人民币元":
                    return "156";
                case "法国法郎":
                    return "250";
                case "德国马克":
                    return "280";
                case "香港元":
                    return "344";
                case "日元":
                    return "392";
                case "韩国元":
                    return "410";
                case "澳门元":
                    return "446";
                case "新加坡元":
                    return "702";
                case "瑞士法郎":
                    return "756";
                case "英镑":
                    return "826";
                case "美元":
                    return "840";
                case "欧元":
                    return "978";
                default:
                    return "0";
            }

        }




        #endregion







        #region 房产税税目转代码





        /// <summary>
        /// Converts a levy-item name to a nine-digit code. This table and OD_DMToMC_ZSPM hold the
        /// same eighteen pairs in opposite directions, so changing an entry in one without the
        /// other breaks the round trip.
        /// </summary>
        public static string OD_DM_ZSPM(string strMC)
        {
            switch (strMC.Trim())
            {
                // Labels use ASCII parentheses and a '.' between place types, e.g.
                // '城维税(县城.镇营业税附征)' gives '101090202'.
                case "房地产纳税人预征普通住宅":
                    return "101130501";
                case "房地产纳税人预征非普通住宅":
                    return "101130502";
                case "房地产纳税人预征其他类型房地产":
                    return "101130503";
                case "城维税(市区增值税附征)":
                    return "101090101";
                case "城维税(市区营业税附征)":
                    return "101090102";
                case "城维税(市区消费税附征)":
                    return "101090103";
                case "城维税(县城.镇增值税附征)":
                    return "101090201";
                case "城维税(县城.镇营业税附征)":
                    return "101090202";
                case "城维税(县城.镇消费税附征)":
                    return "101090203";
                case "城维税(非市区.县城.镇增值税附征)":
                    return "101090301";
                case "城维税(非市区.县城.镇营业税附征)":
                    return "101090302";
                case "城维税(非市区.县城.镇消费税附征)":
                    return "101090303";
                case "教育费附加(增值税)":
                    return "302030100";
                case "教育费附加(营业税)":
                    return "302030200";
                case "教育费附加(消费税)":
                    return "302030300";
                case "地方教育费附加(增值税)":
                    return "302160100";
                case "地方教育费附加(营业税)":
                    return "302160200";
                case "地方教育费附加(消费税)":
                    return "302160300";
                // Returns the literal "", the same value that other methods return as
                // string.Empty.
                default:
                    return "";
            }
        }



        /// <summary>
        /// Reverse of OD_DM_ZSPM: takes a code and returns its display name, e.g. '302160300' gives
        /// '地方教育费附加(消费税)'. The code is trimmed first, and an unknown code returns "".
        /// </summary>
        public static string OD_DMToMC_ZSPM(string strDM)
        {
            switch (strDM.Trim())
            {
                case "101130501":
                    return "房地产纳税人预征普通住宅";
                case "101130502":
                    return "房地产纳税人预征非普通住宅";
                case "101130503":
                    return "房地产纳税人预征其他类型房地产";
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
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns a sixteen-digit item code whose first nine digits are the matching OD_DM_ZSPM
        /// code. For example, '房地产纳税人预征非普通标准住宅预征率6%' gives '1011305022230001', which starts with
        /// '101130502'. The trailing digits separate the rate variants, one per label.
        /// </summary>
        public static string OD_DM_ZSZM(string strMC)
        {
            switch (strMC.Trim())
            {
                // Each label ends with the rate and an ASCII '%', and the bracketed place variants
                // use full-width parentheses. Both must be reproduced exactly for a match.
                case "房地产纳税人预征普通标准住宅预征率5%":
                    return "1011305012230001";
                case "房地产纳税人预征普通标准住宅（哈尔滨市区）预征率4%":
                    return "1011305012230002";
                case "房地产纳税人预征普通标准住宅（哈尔滨县区）预征率3%":
                    return "1011305012230003";
                case "房地产纳税人保障性住房预征率0%":
                    return "1011305012230010";
                case "房地产纳税人预征非普通标准住宅预征率6%":
                    return "1011305022230001";
                case "房地产纳税人预征非普通标准住宅（哈尔滨市区）预征率4.5%":
                    return "1011305022230002";
                case "房地产纳税人预征非普通标准住宅（哈尔滨县区）预征率3.5%":
                    return "1011305022230003";
                case "房地产纳税人预征其它类型房地产预征率7%":
                    return "1011305032230001";
                case "房地产纳税人预征其它类型房地产（哈尔滨）预征率5%":
                    return "1011305032230002";
                case "房地产纳税人预征其它类型房地产（鸡西市）预征率5.6%":
                    return "1011305032230003";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 宗地用途
        /// </summary>
        /// <param name="strMC"></param>
        /// <returns></returns>
        public static string OD_DM_ZDYT(string strMC)
        {
            // Land-use codes. '房地产开发企业的开发用地' maps to '5' even though it is listed after '其他用地'
            // ('9'), because the switch compares labels only. Unknown text returns string.Empty.
            switch (strMC.Trim())
            {
                case "商业用地":
                    return "1";
                case "综合用地":
                    return "2";
                case "住宅用地":
                    return "3";
                case "工业用地":
                    return "4";
                case "其他用地":
                    return "9";
                case "房地产开发企业的开发用地":
                    return "5";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 宗地取得方式
        /// </summary>
        /// <param name="strMC"></param>
        /// <returns></returns>
        public static string OD_DM_ZDFS(string strMC)
        {
            // Land acquisition method: '划拨' gives '01', '出让' '02', '租赁' '03', '其他' '04' and '转让'
            // '05'. Unknown text returns string.Empty.
            switch (strMC.Trim())
            {
                case "划拨":
                    return "01";
                case "出让":
                    return "02";
                case "租赁":
                    return "03";
                case "其他":
                    return "04";
                case "转让":
                    return "05";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Land grades follow a fixed pattern. The hundreds digit gives the area type (城市 1, 县城 2,
        /// 建制镇 3, 工矿区 4), the last two digits give the grade from 01 to 15, and 99 marks other
        /// grades. For example, '县城三级土地' gives '203' and '工矿区其他等级土地' gives '499'. A grade above
        /// fifteen has no label and returns string.Empty.
        /// </summary>
        public static string OD_DM_TDDJ(string strMC)
        {
            switch (strMC.Trim())
            {
                case "城市一级土地":
                    return "101";
                case "城市二级土地":
                    return "102";
                case "城市三级土地":
                    return "103";
                case "城市四级土地":
                    return "104";
                case "城市五级土地":
                    return "105";
                case "城市六级土地":
                    return "106";
                case "城市七级土地":
                    return "107";
                case "城市八级土地":
                    return "108";
                case "城市九级土地":
                    return "109";
                case "城市十级土地":
                    return "110";
                case "城市十一级土地":
                    return "111";
                case "城市十二级土地":
                    return "112";
                case "城市十三级土地":
                    return "113";
                case "城市十四级土地":
                    return "114";
                case "城市十五级土地":
                    return "115";
                case "城市其他等级土地":
                    return "199";
                case "县城一级土地":
                    return "201";
                case "县城二级土地":
                    return "202";
                case "县城三级土地":
                    return "203";
                case "县城四级土地":
                    return "204";
                case "县城五级土地":
                    return "205";
                case "县城六级土地":
                    return "206";
                case "县城七级土地":
                    return "207";
                case "县城八级土地":
                    return "208";
                case "县城九级土地":
                    return "209";
                case "县城十级土地":
                    return "210";
                case "县城十一级土地":
                    return "211";
                case "县城十二级土地":
                    return "212";
                case "县城十三级土地":
                    return "213";
                case "县城十四级土地":
                    return "214";
                case "县城十五级土地":
                    return "215";
                case "县城其他等级土地":
                    return "299";
                case "建制镇一级土地":
                    return "301";
                case "建制镇二级土地":
                    return "302";
                case "建制镇三级土地":
                    return "303";
                case "建制镇四级土地":
                    return "304";
                case "建制镇五级土地":
                    return "305";
                case "建制镇六级土地":
                    return "306";
                case "建制镇七级土地":
                    return "307";
                case "建制镇八级土地":
                    return "308";
                case "建制镇九级土地":
                    return "309";
                case "建制镇十级土地":
                    return "310";
                case "建制镇十一级土地":
                    return "311";
                case "建制镇十二级土地":
                    return "312";
                case "建制镇十三级土地":
                    return "313";
                case "建制镇十四级土地":
                    return "314";
                case "建制镇十五级土地":
                    return "315";
                case "建制镇其他等级土地":
                    return "399";
                case "工矿区一级土地":
                    return "401";
                case "工矿区二级土地":
                    return "402";
                case "工矿区三级土地":
                    return "403";
                case "工矿区四级土地":
                    return "404";
                case "工矿区五级土地":
                    return "405";
                case "工矿区六级土地":
                    return "406";
                case "工矿区七级土地":
                    return "407";
                case "工矿区八级土地":
                    return "408";
                case "工矿区九级土地":
                    return "409";
                case "工矿区十级土地":
                    return "410";
                case "工矿区十一级土地":
                    return "411";
                case "工矿区十二级土地":
                    return "412";
                case "工矿区十三级土地":
                    return "413";
                case "工矿区十四级土地":
                    return "414";
                case "工矿区十五级土地":
                    return "415";
                case "工矿区其他等级土地":
                    return "499";
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 通用申报

        /// <summary>
        /// Takes a code rather than a name and returns one of three values. The three codes
        /// starting 30218 give '100', the two starting 30299 give '1', and the three starting
        /// 399001 give '2'. The input is trimmed first, and any other code returns string.Empty.
        /// </summary>
        public static string OD_TYSB_SL(string strMC)
        {
            switch (strMC.Trim())
            {
                case "302180000":
                    return "100";
                case "302180100":
                    return "100";
                case "302189800":
                    return "100";
                case "302990000":
                    return "1";
                case "302990200":
                    return "1";
                case "399001000":
                    return "2";
                case "399001010":
                    return "2";
                case "399001020":
                    return "2";
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 申报主表
        /// <summary>
        /// Returns a five-digit levy-type code. Several of these equal the first five digits of
        /// codes elsewhere in this class; for example, '教育费附加' gives '30203', the prefix of the
        /// '教育费附加(...)' codes in OD_DM_ZSPM. Unknown text returns string.Empty.
        /// </summary>
        public static string OD_DM_ZSXM(string strMC)
        {
            switch (strMC.Trim())
            {
                case "企业所得税":
                    return "10104";
                case "个人所得税":
                    return "10106";
                case "资源税":
                    return "10107";
                case "城市维护建设税":
                    return "10109";
                case "房产税":
                    return "10110";
                case "印花税":
                    return "10111";
                case "土地使用税":
                    return "10112";
                case "土地增值税":
                    return "10113";
                case "车船税":
                    return "10114";
                case "耕地占用税":
                    return "10118";
                case "契税":
                    return "10119";
                case "烟叶税":
                    return "10120";
                case "地方教育附加":
                    return "30216";
                case "教育费附加":
                    return "30203";
                case "残疾人就业保障金":
                    return "30218";
                case "其他专项收入":
                    return "30299";
                case "其他收入":
                    return "39900";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Form names must include the 《》 title marks and any full-width parentheses. '《契税纳税申报表》'
        /// gives 'BDA0610108', while '契税纳税申报表' without the marks returns string.Empty.
        /// </summary>
        public static string OD_DM_PZZL(string strMC)
        {
            switch (strMC.Trim())
            {
                case "《车船税代收代缴报告表》":
                    return "BDA0610133";
                case "《房产税纳税申报表》":
                    return "BDA0610791";
                case "《土地增值税纳税申报表》":
                    return "BDA0610286";
                case "《通用申报表（基金规费）》":
                    return "BDA0610297";
                case "《通用申报表（税及附征税费）》":
                    return "BDA0610100";
                case "《耕地占用税纳税申报表》":
                    return "BDA0610007";
                case "《中华人民共和国企业所得税月（季）度和年度纳税申报表（B类）》":
                    return "BDA0610039";
                case "《中华人民共和国企业所得税月（季）度预缴纳税申报表（A类）》":
                    return "BDA0610040";
                case "《烟叶税纳税申报表》":
                    return "BDA0610088";
                case "《土地增值税纳税申报表（一）（从事房地产开发的纳税人适用）》":
                    return "BDA0610098";
                case "《土地增值税纳税申报表（二）（非从事房地产开发的纳税人适用）》":
                    return "BDA0610099";
                case "《契税纳税申报表》":
                    return "BDA0610108";
                case "《城镇土地使用税纳税申报表》":
                    return "BDA0610790";
                case "《车船税纳税申报表》":
                    return "BDA0610750";
                case "《印花税纳税申报（报告）表》":
                    return "BDA0610794";
                case "《代扣代缴、代收代缴税款报告表》":
                    return "BDA0610136";
                case "《城建税、教育费附加、地方教育附加税（费）申报表》":
                    return "BDA0610678";
                case "《资源税纳税申报表》":
                    return "BDA0610036";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only two filing methods are known: '直接(上门)申报', written with ASCII parentheses, gives
        /// '10', and '网络申报' gives '32'. Everything else returns string.Empty.
        /// </summary>
        public static string OD_DM_SBFS(string strMC)
        {
            switch (strMC.Trim())
            {
                case "直接(上门)申报":
                    return "10";
                case "网络申报":
                    return "32";
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 扣缴个人所得税

        /// <summary>
        /// Uses the same labels as OD_DM_DJLB, but '单位' maps to "0" rather than '2'. OD_DM_DJLB_yhs
        /// repeats this exact table.
        /// </summary>
        public static string OD_DM_DJLB_01(string strMC)
        {
            switch (strMC.Trim())
            {
                case "个人":
                    return "1";
                case "单位":
                    return "0";
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 房租

        /// <summary>
        /// Turns a yes/no answer into a flag: '是' gives '1' and '否' gives '2'. Anything else,
        /// including ASCII 'Y' or 'N', returns string.Empty.
        /// </summary>
        public static string OD_DM_JJKFQ(string strDM)
        {
            switch (strDM.Trim())
            {
                case "是":
                    return "1";
                case "否":
                    return "2";
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 环保

        /// <summary>
        /// Pollutant categories map to single letters: '大气污染物' 'A', '水污染物' 'W', '固体废物' 'S' and '噪声'
        /// 'N'. Unknown text returns string.Empty.
        /// </summary>
        public static string OD_DM_WRLB(string strDM)
        {
            switch (strDM.Trim())
            {
                case "大气污染物":
                    return "A";
                case "水污染物":
                    return "W";
                case "固体废物":
                    return "S";
                case "噪声":
                    return "N";
                default:
                    return string.Empty;
            }
        }



        /// <summary>
        /// Looks up a code in an XML list instead of a switch. str_Name is compared with each
        /// entry's Type attribute and strDm with its Name attribute, and the matching entry's Code1
        /// is returned. The path is built from the WinForms startup folder, so the file must sit
        /// under TaxService\XMLDB beside the executable.
        /// </summary>
        public static string OD_ComlLstData(string str_Name, string strDm)
        {
            // The lists it reads (环境保护税's HBS_…) are those of 地税申报's code list, where the 采集 sheets take their choices from.
            string docPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            // With XmlResolver set to null, Load does not fetch external resources, such as DTDs
            // or external entities, that the file refers to.
            xml.XmlResolver = null;
            // The file is read from disk on every call, so a loop of lookups rereads it each time,
            // and a missing or malformed file makes Load throw to the caller.
            xml.Load(docPath);
            // Starts empty, so a lookup with no matching entry returns an empty string.
            string str_Code = "";
            // Walks the children of the document's second top-level node. This relies on exactly
            // one node, such as an XML declaration, coming before the root element. Every child
            // must be an element with Type and Name attributes; a comment node, or an element
            // without them, throws NullReferenceException when .Value is read.
            foreach (System.Xml.XmlNode node in xml.ChildNodes[1].ChildNodes)
            {

                // Both attribute values are trimmed but the arguments are not, so ' A' will not
                // match an entry whose Type is 'A'. The loop never breaks, so when several entries
                // share a Type and Name the last one wins; two matches with Code1 'x' and then 'y'
                // give 'y'.
                if (node.Attributes["Type"].Value.Trim() == str_Name && node.Attributes["Name"].Value.Trim() == strDm)
                {
                    str_Code = node.Attributes["Code1"].Value.Trim();
                }
            }
            if (str_Code != null || str_Code != String.Empty)
            {
                // Returns the matched Code1, or the empty string set at the start when no entry
                // matched.
                return str_Code;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion
        #region 危废

        /// <summary>
        /// Hazardous-waste disposal methods: '焚烧' gives '100' and '填埋' '200'. '综合利用' gives '300',
        /// and its recovery sub-types get 301 to 303; '其他方式' gives '399'. Unknown text returns
        /// string.Empty.
        /// </summary>
        public static string OD_DM_GTFWCZFS(string strMC)
        {
            switch (strMC.Trim())
            {
                case "焚烧":
                    return "100";
                case "填埋":
                    return "200";
                case "综合利用":
                    return "300";
                case "金属材料回收":
                    return "301";
                case "非金属材料回收":
                    return "302";
                case "能量回收":
                    return "303";
                case "其他方式":
                    return "399";
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 农产品增值税
        /// <summary>
        /// Identical to OD_DM_DJLB_01: '个人' gives '1' and '单位' gives "0". This separate copy has to
        /// be updated on its own.
        /// </summary>
        public static string OD_DM_DJLB_yhs(string strMC)
        {
            switch (strMC.Trim())
            {
                case "个人":
                    return "1";
                case "单位":
                    return "0";
                default:
                    return string.Empty;
            }
        }
        #endregion
        #region 港口建设费
        /// <summary>
        /// Business-type codes: '运输' through '其他业务' map in order to 'XLA060001' through
        /// 'XLA060006'. Unknown text returns string.Empty.
        /// </summary>
        public static string OD_DM_CW_XMLX(string strMC)
        {
            switch (strMC.Trim())
            {
                case "运输":
                    return "XLA060001";
                case "装卸":
                    return "XLA060002";
                case "堆存":
                    return "XLA060003";
                case "代理":
                    return "XLA060004";
                case "港务管理":
                    return "XLA060005";
                case "其他业务":
                    return "XLA060006";
                default:
                    return string.Empty;
            }
        }


        #endregion   
        #region 公共方法

        /// <summary>
        /// 空STRING TO EMPTY
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string OD_NULLToEmpty(string str)
        {
            // Only null is actually replaced: null returns "", and any other string, including an
            // empty one, comes back as it was. Whitespace-only text is not treated as empty.
            if (str == null || str == string.Empty)
            {
                return "";
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// object 转换为空
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string OD_ObjectToString(object obj)
        {
            // Calls ToString once for the test and again for the result. An object whose ToString
            // returns null is not equal to string.Empty, so null is returned in that case.
            // DBNull.Value prints as an empty string, so a database null comes back as "".
            if (obj == null || obj.ToString() == string.Empty)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }



        /// <summary>
        /// 空STRING TO 0
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string OD_NULLTo0(string str)
        {
            // Null or empty input becomes "0", so a blank field reads as zero from here on.
            // Whitespace-only text is returned unchanged rather than treated as blank.
            if ((str == null || str == string.Empty))
            {
                return "0";
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// TEXT为NULL值的时候返回0.0
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string OD_NULLToF0(string str)
        {
            // Uses the same test as OD_NULLTo0, but the replacement carries a decimal part: null
            // or empty gives "0.0", and any other string, including whitespace, is returned
            // unchanged.
            if ((str == null || str == string.Empty))
            {
                return "0.0";
            }
            else
            {
                return str;
            }
        }
            

        #endregion
    }
}
