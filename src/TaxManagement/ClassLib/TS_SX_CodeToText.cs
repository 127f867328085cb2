/*
 * Translates code values from tax-registration records into their Chinese display text. Each
 * public static method handles one kind of code, such as economic type, identity document,
 * taxpayer status, filing period, district or invoice type. Every method works the same way: it
 * trims its argument, compares the result exactly against fixed string literals in a switch, and
 * returns the matching label. When nothing matches it returns string.Empty. The methods hold no
 * state and never call one another, so they can be called in any order. A null argument throws at
 * the Trim call before any matching happens.
 */
namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    using System;

    public partial class TS_SX_CodeToText
    {
        /// <summary>
        /// 经济类型代码
        /// </summary>
        public static string TS_DM_DJZCLX(string strDM)
        {
            // Trim strips surrounding whitespace first, so " 110 " resolves exactly like "110".
            // Trim is called on strDM directly, so a null argument throws NullReferenceException.
            // Matching is ordinal and exact, so the caller must already supply the three-digit
            // string form.
            switch (strDM.Trim())
            {
                // The codes form a hierarchy. A round value such as "100", "140" or "150" names a
                // group and has its own label, but a lookup never falls back to a parent. For
                // example, "145" has no case and returns string.Empty, not the "140" label.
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
                // The "200" block and the "300" block line up case for case at the same offsets.
                // "210"/"310", "250"/"350", "253"/"353" and "259"/"359" describe the same kinds of
                // enterprise. The only difference is that the 200-block labels carry the Hong
                // Kong/Macao/Taiwan-investor wording.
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
                case "253":
                    return "（港澳台商）缴纳预提所得税的企业";
                case "254":
                    return "（港澳台商）国际运输企业";
                case "255":
                    return "（港澳台商）金融和保险企业";
                case "259":
                    return "其他港澳台商外国企业";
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
                // The 400 block has three subgroups: 410, 420 and 430. In each one, the last digit
                // 1, 2 or 3 selects domestic, Hong Kong/Macao/Taiwan or foreign. Code "440" stands
                // alone and has no children, so "441" returns string.Empty.
                case "400":
                    return "个体经营";
                case "410":
                    return "个体工商户";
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
                // No case exists for "500". "500" therefore returns string.Empty, even though 510
                // through 560 are listed.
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
                case "900":
                    return "其他";
                default:
                    // No listed code maps to an empty label. A caller can therefore treat a
                    // string.Empty result as "code not recognised", whether the input was blank,
                    // whitespace only or unknown.
                    return string.Empty;
            }
        }

        /// <summary>
        /// 身份证件类型
        /// </summary>
        public static string TS_DM_SFZJLX(string strDM)
        {
            // This uses the same trim-then-exact-match rule as the other lookups. A null strDM
            // throws here, and a value of only spaces becomes "", which falls to default.
            switch (strDM.Trim())
            {
                // Codes starting with 1 are organisation documents and codes starting with 2 are
                // personal documents. "199" and "299" are the catch-all "other" entries for each
                // group.
                case "101":
                    return "组织机构代码证";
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
                // Cases "233", "234", "227", "228" and "291" sit out of numeric order. A C# string
                // switch matches by value, and the compiler rejects duplicate labels, so their
                // position changes nothing. Numbers inside the 2xx run that have no case, such as
                // "209", "211" and "223", return string.Empty.
                case "233":
                    return "外国人永久居留证";
                case "234":
                    return "就业创业证";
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
        /// 纳税人状态，1：受理，2：筹建期，3：正常 ，4：停业，5：非正常，6：清算，7：注销，8：非正常户注销，9：报验，10：核销报验 ，11：中断缴费，12：恢复缴费
        /// </summary>
        public static string TS_DM_NSRZT(string strDM)
        {
            // Cases are two-digit, zero-padded strings. "3" returns string.Empty, while "03"
            // returns 正常 (normal). Trim removes only whitespace, never leading zeros, so callers
            // holding integer states must format them with two digits.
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
                // "99" maps to 其他 (other), outside the contiguous 01–12 run. Any other value from
                // "13" to "98" falls through to string.Empty.
                case "99":
                    return "其他";
                // An unknown or empty status yields string.Empty, not an exception. Callers cannot
                // tell a blank input from an unlisted code by the result alone.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 纳税期限，“一天、三天、五天、十天、十五天、月、六十天、季、半年、年、次、定额期、其他”
        /// </summary>
        public static string TS_DM_NSQX(string strDM)
        {
            // This follows the same two-digit rule. "6" returns string.Empty, while "06" returns 月
            // (month). Codes 01–10 run from one day up to a year. 11 is per occurrence, 12 is the
            // fixed-quota period and 99 is other.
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
                    // Unlisted filing-period codes come back as string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_GDGG  分类码 固定公共管理*/
        /// <summary>
        /// 固定管理公共管理，1：国地共管，2：地税管理，3：国税管理
        /// </summary>
        public static string TS_DM_GBDJ_DM_GDGG(string strDM)
        {
            // These are single-character codes. "01" does not match "1" and returns string.Empty.
            // 1 is joint national/local management, 2 is local tax and 3 is national tax.
            switch (strDM.Trim())
            {
                case "1":
                    return "国地共管";
                case "2":
                    return "地税管理";
                case "3":
                    return "国税管理";
                default:
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_GYKG  分类码 固定国有控股*/
        /// <summary>
        /// 固定国有控股，1：国有绝对控股，2：国有相对控股，9：其他
        /// </summary>
        public static string TS_DM_GBDJ_DM_GYKG(string strDM)
        {
            // Only "1", "2" and "9" are recognised. "3" through "8" and multi-digit forms such as
            // "01" all return string.Empty.
            switch (strDM.Trim())
            {
                case "1":
                    return "国有绝对控股";
                case "2":
                    return "国有相对控股";
                case "9":
                    return "其他";
                default:
                    // An unmatched state-holding code yields string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_HSFS  分类码 固定核算方式*/
        /// <summary>
        /// 固定核算方式
        /// </summary>
        public static string TS_DM_GBDJ_DM_HSFS(string strDM)
        {
            // The tens digit groups the codes. "10" is independent accounting, and "11" and "12"
            // refine it by who bears profit and loss. "20" is non-independent and "90" is other.
            // "13" is not listed and returns string.Empty rather than the "10" label.
            switch (strDM.Trim())
            {
                case "10":
                    return "独立核算";
                case "11":
                    return "独立核算自负盈亏";
                case "12":
                    return "独立核算统负盈亏";
                case "20":
                    return "非独立核算";
                case "90":
                    return "其他";
                default:
                    // Any code outside 10, 11, 12, 20 and 90 yields string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_LSGX  分类码 固定隶属关系*/
        public static string TS_DM_GBDJ_DM_LSGX(string strDM)
        {
            // Levels step by tens from central ("10") down to village ("70"). Some levels have
            // children ending in 1–3, for example "50" with "51"/"52" and "60" with "61"–"63".
            // There is no prefix fallback, so "53" returns string.Empty.
            switch (strDM.Trim())
            {
                case "10":
                    return "中央";
                case "20":
                    return "省";
                case "30":
                    return "单列市";
                case "40":
                    return "市、地区";
                case "50":
                    return "县市区";
                case "51":
                    return "区";
                case "52":
                    return "县市";
                case "60":
                    return "乡镇街";
                case "61":
                    return "街道";
                case "62":
                    return "镇";
                case "63":
                    return "乡";
                case "70":
                    return "村";
                case "71":
                    return "居委会";
                case "72":
                    return "村委会";
                case "90":
                    return "其他";
                default:
                    // Unlisted affiliation codes return string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_PZSLJG  分类码 固定批准设立机关*/
        public static string TS_DM_GBDJ_DM_PZSLJG(string strDM)
        {
            // "01" through "25" are contiguous, and "99" is the catch-all "other department".
            // Single-digit input does not match: "7" returns string.Empty, while "07" returns 编委.
            switch (strDM.Trim())
            {
                case "01":
                    return "工商部门";
                case "02":
                    return "民政部门";
                case "03":
                    return "文化部门";
                case "04":
                    return "司法部门";
                case "05":
                    return "教育部门";
                case "06":
                    return "卫生部门";
                case "07":
                    return "编委";
                case "08":
                    return "国家事业单位登记管";
                case "09":
                    return "公安部门";
                case "10":
                    return "财政部门";
                case "11":
                    return "海关";
                case "12":
                    return "人力资源部门";
                case "13":
                    return "交通部门";
                case "14":
                    return "铁道部";
                case "15":
                    return "信息产业部门";
                case "16":
                    return "商务部";
                case "17":
                    return "国家认监委";
                case "18":
                    return "广播电视部门";
                case "19":
                    return "新闻出版部门";
                case "20":
                    return "体育部门";
                case "21":
                    return "林业部门";
                case "22":
                    return "证监会";
                case "23":
                    return "保监会";
                case "24":
                    return "国家测绘部门";
                case "25":
                    return "国土资源部门";
                case "99":
                    return "其他部门";
                default:
                    // Codes "26" to "98" have no case and return string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_SYKJZD  分类码 固定使用会计制度*/
        public static string TS_DM_GBDJ_DM_SYKJZD(string strDM)
        {
            // "100" (accounting standards) heads "101"–"103", and "200" (accounting systems) heads
            // the 2xx entries. The 2xx numbering has gaps. "202", "203", "207"–"210", "212"–"214",
            // "237"–"259" and "267" all return string.Empty.
            switch (strDM.Trim())
            {
                case "100":
                    return "会计准则";
                case "101":
                    return "企业会计准则";
                case "102":
                    return "小企业会计准则";
                case "103":
                    return "事业单位会计准则";
                case "200":
                    return "会计制度";
                case "201":
                    return "企业会计制度(2001)";
                case "204":
                    return "保险中介公司会计核算办法";
                case "205":
                    return "施工企业会计核算办法";
                case "206":
                    return "勘察设计企业会计制度";
                case "211":
                    return "运输（交通）企业会计制度";
                case "215":
                    return "个体工商户会计制度";
                case "216":
                    return "事业单位会计制度";
                case "217":
                    return "社会保险基金会计制度";
                case "218":
                    return "测绘事业单位会计制度";
                case "219":
                    return "高等学校会计制度";
                case "220":
                    return "中小学校会计制度（试行）";
                case "221":
                    return "医院会计制度";
                case "222":
                    return "民间非营利组织会计制度";
                case "223":
                    return "农民专业合作社财务会计制度（试行）";
                case "224":
                    return "村集体经济组织会计制度";
                case "225":
                    return "农业综合开发资金会计制度";
                case "226":
                    return "新型农村合作医疗基金会计制度";
                case "227":
                    return "行政单位会计制度";
                case "228":
                    return "三峡工程库区移民资金会计制度";
                case "229":
                    return "科学事业单位会计制度";
                case "230":
                    return "彩票机构会计制度";
                case "231":
                    return "金融资产管理公司会计制度";
                case "232":
                    return "基层医疗卫生机构会计制度";
                case "233":
                    return "工会会计制度";
                case "234":
                    return "国有建设单位会计制度";
                case "235":
                    return "公路经营企业会计制度";
                case "236":
                    return "地质勘察单位会计制度";
                // From "260" to "268" the labels are 核算办法 (accounting methods) rather than 会计制度.
                // They are still plain cases inside the same switch.
                case "260":
                    return "水运企业会计核算办法";
                case "261":
                    return "电影企业会计核算办法";
                case "262":
                    return "投资公司会计核算办法";
                case "263":
                    return "铁路运输企业会计核算办法";
                case "264":
                    return "农业企业会计核算办法";
                case "265":
                    return "新闻出版业会计核算办法";
                case "266":
                    return "社会保险经办机构会计核算办法";
                case "268":
                    return "民航企业会计核算办法";
                case "900":
                    return "其他";
                default:
                    // An unlisted accounting-system code yields string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_ZZMC  分类码 固定批准证照名称*/
        public static string TS_DM_GBDJ_DM_ZZMC(string strDM)
        {
            // The tens digit groups the licence kinds. 10 is domestic legal persons (11–16), 20 is
            // foreign-invested (21–24), 30 is non-legal-person and sole traders (31–34), 50 is
            // medical (51–53) and 70 is institutions and associations (71–77). 40, 60, 80 and 90
            // stand alone.
            switch (strDM.Trim())
            {
                case "10":
                    return "内资企业法人";
                case "11":
                    return "企业法人营业执照(公司)";
                case "12":
                    return "企业法人营业执照(非公司)";
                case "13":
                    return "企业集团登记证";
                case "14":
                    return "营业执照(分公司、营业单位)";
                case "15":
                    return "农民专业合作社法人营业执照";
                case "16":
                    return "农民专业合作社分支机构营业执照";
                case "20":
                    return "外资企业法人";
                case "21":
                    return "企业法人营业执照(外资)";
                case "22":
                    return "营业执照(外资)";
                case "23":
                    return "外国(地区)企业常驻代表机构登记证";
                case "24":
                    return "外商投资企业办事机构注册证";
                case "30":
                    return "非法人企业、个体工商户";
                case "31":
                    return "个人独资企业营业执照";
                case "32":
                    return "个人独资企业分支机构营业执照";
                case "33":
                    return "合伙企业营业执照";
                case "34":
                    return "个体工商户营业执照";
                case "40":
                    return "临时营业执照";
                case "50":
                    return "医疗行业执照";
                case "51":
                    return "联合行医执照";
                case "52":
                    return "社会办医行医执照";
                case "53":
                    return "个体行医执照";
                case "60":
                    return "特种行业执照";
                case "70":
                    return "机关、事业、社团法人";
                case "71":
                    return "事业法人登记证";
                case "72":
                    return "社团法人登记证";
                case "73":
                    return "机关法人登记证";
                case "74":
                    return "不需登记的社团法人";
                case "90":
                    return "其他批准证件类别";
                // "75"–"77" follow "90" in the source. Switch order has no effect, so these still
                // match normally.
                case "75":
                    return "民办非企业单位（法人）登记证";
                case "76":
                    return "民办非企业单位（合伙）登记证书";
                case "77":
                    return "民办非企业单位（个体）登记证书";
                case "80":
                    return "营业执照";
                // Licence codes not listed, such as "17" or "78", return string.Empty.
                default:
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_ZFJG  分类码 固定总分机构*/
        public static string TS_DM_GBDJ_DM_ZFJG(string strDM)
        {
            // "0" is a real code for an entity that is neither head office nor branch. An empty or
            // whitespace-only input trims to "" and returns string.Empty, so blank and "0" stay
            // distinct.
            switch (strDM.Trim())
            {
                case "1":
                    return "总机构";
                case "2":
                    return "分支机构";
                case "3":
                    return "分总机构";
                case "0":
                    return "非总分机构";
                default:
                    // Any value other than "0"–"3" returns string.Empty.
                    return string.Empty;
            }
        }

        /*表：BGDJ  列：DM_GBDJ_DM_QU  分类码 固定区县*/
        public static string TS_DM_GBDJ_DM_QU(string strDM)
        {
            // District codes are six-character strings compared whole. They are listed in
            // ascending order and grouped by their first four characters, but the lookup is an
            // exact match with no prefix handling. A five-digit or padded numeric form therefore
            // returns string.Empty.
            switch (strDM.Trim())
            {
                case "230102":
                    return "道里区";
                case "230103":
                    return "南岗区";
                case "230104":
                    return "道外区";
                case "230108":
                    return "平房区";
                case "230109":
                    return "松北区";
                case "230110":
                    return "香坊区";
                case "230111":
                    return "呼兰区";
                case "230112":
                    return "阿城区";
                case "230113":
                    return "双城市";
                case "230123":
                    return "依兰县";
                case "230124":
                    return "方正县";
                case "230125":
                    return "宾县";
                case "230126":
                    return "巴彦县";
                case "230127":
                    return "木兰县";
                case "230128":
                    return "通河县";
                case "230129":
                    return "延寿县";
                case "230183":
                    return "尚志市";
                case "230184":
                    return "五常市";
                case "230202":
                    return "龙沙区";
                case "230203":
                    return "建华区";
                case "230204":
                    return "铁锋区";
                case "230205":
                    return "昂昂溪区";
                case "230206":
                    return "富拉尔基区";
                case "230207":
                    return "碾子山区";
                case "230208":
                    return "梅里斯达斡尔族区";
                case "230221":
                    return "龙江县";
                case "230223":
                    return "依安县";
                case "230224":
                    return "泰来县";
                case "230225":
                    return "甘南县";
                case "230227":
                    return "富裕县";
                case "230229":
                    return "克山县";
                case "230230":
                    return "克东县";
                case "230231":
                    return "拜泉县";
                case "230281":
                    return "讷河市";
                case "230302":
                    return "鸡冠区";
                case "230303":
                    return "恒山区";
                case "230304":
                    return "滴道区";
                case "230305":
                    return "梨树区";
                case "230306":
                    return "城子河区";
                case "230307":
                    return "麻山区";
                case "230321":
                    return "鸡东县";
                case "230381":
                    return "虎林市";
                case "230382":
                    return "密山市";
                // The same text can come from more than one code. "230402" here and "230803" below
                // both return 向阳区, so a returned name cannot be mapped back to a single code.
                case "230402":
                    return "向阳区";
                case "230403":
                    return "工农区";
                case "230404":
                    return "南山区";
                case "230405":
                    return "兴安区";
                case "230406":
                    return "东山区";
                case "230407":
                    return "兴山区";
                case "230421":
                    return "萝北县";
                case "230422":
                    return "绥滨县";
                case "230502":
                    return "尖山区";
                case "230503":
                    return "岭东区";
                case "230505":
                    return "四方台区";
                case "230506":
                    return "宝山区";
                case "230521":
                    return "集贤县";
                case "230522":
                    return "友谊县";
                case "230523":
                    return "宝清县";
                case "230524":
                    return "饶河县";
                case "230602":
                    return "萨尔图区";
                case "230603":
                    return "龙凤区";
                case "230604":
                    return "让胡路区";
                case "230605":
                    return "红岗区";
                case "230606":
                    return "大同区";
                case "230621":
                    return "肇州县";
                case "230622":
                    return "肇源县";
                case "230623":
                    return "林甸县";
                case "230624":
                    return "杜尔伯特蒙古族自治县";
                case "230702":
                    return "伊春区";
                case "230703":
                    return "南岔区";
                case "230704":
                    return "友好区";
                case "230705":
                    return "西林区";
                case "230706":
                    return "翠峦区";
                case "230707":
                    return "新青区";
                case "230708":
                    return "美溪区";
                case "230709":
                    return "金山屯区";
                case "230710":
                    return "五营区";
                case "230711":
                    return "乌马河区";
                case "230712":
                    return "汤旺河区";
                case "230713":
                    return "带岭区";
                case "230714":
                    return "乌伊岭区";
                case "230715":
                    return "红星区";
                case "230716":
                    return "上甘岭区";
                case "230722":
                    return "嘉荫县";
                case "230781":
                    return "铁力市";
                case "230803":
                    return "向阳区";
                case "230804":
                    return "前进区";
                case "230805":
                    return "东风区";
                // "230811" returns 郊区, a generic suburban-district label, so the name alone does
                // not identify which district it is.
                case "230811":
                    return "郊区";
                case "230822":
                    return "桦南县";
                case "230826":
                    return "桦川县";
                case "230828":
                    return "汤原县";
                case "230833":
                    return "抚远县";
                case "230881":
                    return "同江市";
                case "230882":
                    return "富锦市";
                case "230902":
                    return "新兴区";
                case "230903":
                    return "桃山区";
                case "230904":
                    return "茄子河区";
                case "230921":
                    return "勃利县";
                case "231002":
                    return "东安区";
                case "231003":
                    return "阳明区";
                case "231004":
                    return "爱民区";
                case "231005":
                    return "西安区";
                case "231025":
                    return "林口县";
                case "231081":
                    return "绥芬河市";
                case "231083":
                    return "海林市";
                case "231084":
                    return "宁安市";
                case "231085":
                    return "穆棱市";
                case "231086":
                    return "东宁县";
                case "231102":
                    return "爱辉区";
                case "231121":
                    return "嫩江县";
                case "231123":
                    return "逊克县";
                case "231124":
                    return "孙吴县";
                case "231181":
                    return "北安市";
                case "231182":
                    return "五大连池市";
                case "231202":
                    return "北林区";
                case "231221":
                    return "望奎县";
                case "231222":
                    return "兰西县";
                case "231223":
                    return "青冈县";
                case "231224":
                    return "庆安县";
                case "231225":
                    return "明水县";
                case "231226":
                    return "绥棱县";
                case "231281":
                    return "安达市";
                case "231282":
                    return "肇东市";
                case "231283":
                    return "海伦市";
                case "232721":
                    return "呼玛县";
                case "232722":
                    return "塔河县";
                case "232723":
                    return "漠河县";
                case "232741":
                    return "加格达奇区";
                case "232742":
                    return "松岭区";
                case "232743":
                    return "新林区";
                case "232744":
                    return "呼中区";
                // Any six-digit code absent from this list, including codes outside the listed
                // ranges, returns string.Empty.
                default:
                    return string.Empty;
            }
        }

        /*表：TYDJ  列：DM_TYDJ_SWDJZL  分类码 发证表涉税证件种类*/
        public static string TS_DM_TYDJ_SWDJZL(string strDM)
        {
            // These are two-digit codes. The accepted set is "01"–"14", "22", "23" and "99". "11"
            // and "12"–"23" appear out of order with no effect on matching, and "1" returns
            // string.Empty.
            switch (strDM.Trim())
            {
                case "11":
                    return "个人所得税扣缴税款登记证";
                case "01":
                    return "税务登记证正本";
                case "02":
                    return "税务登记证副本";
                case "03":
                    return "临时税务登记证正本";
                case "04":
                    return "临时税务登记证副本";
                case "05":
                    return "纳税申报表";
                case "06":
                    return "委托代征证书";
                case "07":
                    return "涉税文书";
                case "08":
                    return "发票领购簿";
                case "09":
                    return "发票准印证";
                case "10":
                    return "印花税票代售许可证";
                case "99":
                    return "其他";
                case "12":
                    return "葡萄酒购货管理证明单";
                case "13":
                    return "石脑油（燃料油）使用管理证明单";
                case "14":
                    return "外出经营活动税收管理证明";
                case "22":
                    return "资源税管理甲种证明";
                case "23":
                    return "资源税管理乙种证明";
                default:
                    // Certificate kinds not listed, such as "15" to "21", return string.Empty.
                    return string.Empty;
            }
        }

        /*表：TYDJ  列：DM_TYDJ_FPZLDM  分类码 发票种类代码*/
        public static string TS_DM_TYDJ_FPZLDM(string strDM)
        {
            // Invoice-type codes vary in length. Most are twelve characters, but "11" has two,
            // "1130", "1160", "1730" and "1760" have four, and "9001300" has seven. Each must
            // match in full, so a short code padded with zeros to twelve characters returns
            // string.Empty.
            switch (strDM.Trim())
            {
                case "000003100101":
                    return "通用机打卷式发票（一联无金额限制版·57mm×127mm）";
                case "11":
                    return "增值税电子普通发票";
                case "000003200100":
                    return "通用机打卷式发票（一联无金额限制版·76mm）";
                case "000003200101":
                    return "通用机打卷式发票（一联无金额限制版·76mm×127mm）";
                case "000003200102":
                    return "通用机打卷式发票（一联无金额限制版·76mm×152.4mm）";
                case "000003200103":
                    return "通用机打卷式发票（一联无金额限制版·76mm×177.8mm）";
                case "000003400100":
                    return "通用机打卷式发票（一联无金额限制版·44mm）";
                case "000004100350":
                    return "通用手工发票三联千元版";
                case "000004100360":
                    return "通用手工发票三联百元版";
                // Some codes contain uppercase letters, and the comparison is case-sensitive and
                // ordinal. "000005100l60" with a lowercase l therefore returns string.Empty, even
                // though "000005100L60" matches.
                case "000005100L60":
                    return "通用定额发票（并列二联壹佰元·175mm×77mm）";
                case "000005100L70":
                    return "通用定额发票（并列二联伍拾元·175mm×77mm）";
                case "000005100L80":
                    return "通用定额发票（并列二联贰拾元·175mm×77mm）";
                case "000005100L90":
                    return "通用定额发票（并列二联拾元·175mm×77mm）";
                // In the fixed-denomination families, the denomination follows the closing
                // characters. "L60" gives 壹佰元 and "LC0" gives 壹元, and the same endings recur in
                // the taxi and catering families. For example, "000008413LA0" and "123008451LA0"
                // both give 伍元.
                case "000005100LA0":
                    return "通用定额发票（并列二联伍元·175mm×77mm）";
                case "000005100LB0":
                    return "通用定额发票（并列二联贰元·175mm×77mm）";
                case "000005100LC0":
                    return "通用定额发票（并列二联壹元·175mm×77mm）";
                case "123002951300":
                    return "黑龙江省金三上线前已停用发票";
                case "000006400100":
                    return "企业冠名机打平推式发票（一联无金额限制版·190mm×101.6mm）";
                case "000006400200":
                    return "企业冠名机打平推式发票（二联无金额限制版·190mm×101.6mm）";
                case "123008452LZ0":
                    return "公路客运定额发票（贰拾伍元）";
                case "123008452L60":
                    return "公路客运定额发票（壹佰元）";
                case "123008452L80":
                    return "公路客运定额发票（贰拾元）";
                case "123008151102":
                    return "公路客运机打发票（无条码平推式）";
                case "123008151101":
                    return "公路客运机打发票（条码平推式）";
                case "000006400300":
                    return "企业冠名机打平推式发票（三联无金额限制版·190mm×101.6mm）";
                case "000006400400":
                    return "企业冠名机打平推式发票（四联无金额限制版·190mm×101.6mm）";
                case "123008452L70":
                    return "公路客运定额发票（伍拾元）";
                case "000006700LZ0":
                    return "企业冠名定额发票（并列二联特殊金额·175mm×77mm）";
                case "000006900100":
                    return "企业冠名机打平推式发票（一联无金额限制版·特殊规格）";
                case "000006900200":
                    return "企业冠名机打平推式发票（二联无金额限制版·特殊规格）";
                case "000006900300":
                    return "企业冠名机打平推式发票（三联无金额限制版·特殊规格）";
                case "000006900400":
                    return "企业冠名机打平推式发票（四联无金额限制版·特殊规格）";
                case "000008101200":
                    return "增值税普通发票（二联无金额限制版）";
                case "000006B00LZ0":
                    return "企业冠名定额发票（并列二联特殊金额·特殊规格）";
                case "000007200100":
                    return "企业冠名机打卷式发票（一联无金额限制版·76mm）";
                case "000007900000":
                    return "企业冠名机打卷式发票（不定联无金额限制版·特殊规格）";
                case "000007900100":
                    return "企业冠名机打卷式发票（一联无金额限制版·特殊规格）";
                case "000008101500":
                    return "增值税普通发票（五联无金额限制版）";
                case "000008102600":
                    return "机动车销售统一发票（六联无金额限制版）";
                case "000008103500":
                    return "二手车销售统一发票（五联无金额限制版）";
                case "123008451L90":
                    return "饮食业定额发票（壹拾元）";
                case "000008413LA0":
                    return "出租车客运定额发票（并列二联伍元）";
                case "000008413LB0":
                    return "出租车客运定额发票（并列二联贰元）";
                case "000008413LC0":
                    return "出租车客运定额发票（并列二联壹元）";
                // "9001300" (invoice exchange certificate) and the four-character VAT
                // special-invoice codes below share this switch with the twelve-character codes.
                // Length alone does not decide the family.
                case "9001300":
                    return "发票换票证（三联无金额限制版）";
                case "1130":
                    return "增值税专用发票（中文三联无金额限制版）";
                case "1160":
                    return "增值税专用发票（中文六联无金额限制版）";
                case "123008451LA0":
                    return "饮食业定额发票（伍元）";
                case "123008451L70":
                    return "饮食业定额发票（伍拾元）";
                case "1730":
                    return "货物运输业增值税专用发票（三联无金额限制版）";
                case "000008413L70":
                    return "出租车客运定额发票（并列二联伍拾元）";
                case "000008413L90":
                    return "出租车客运定额发票（并列二联拾元）";
                case "1760":
                    return "货物运输业增值税专用发票（六联无金额限制版）";
                case "123008451L60":
                    return "饮食业定额发票（壹佰元）";
                case "123008451LC0":
                    return "饮食业定额发票（壹元）";
                case "123009099300":
                    return "销售（劳务）货物清单（三联无金额限制·特殊规格）";
                case "000002200200":
                    return "通用机打平推式发票（二联无金额限制版·241mm×177.8mm）";
                case "000002400200":
                    return "通用机打平推式发票（二联无金额限制版·190mm×101.6mm）";
                case "000002400300":
                    return "通用机打平推式发票（三联无金额限制版·190mm×101.6mm）";
                // An unlisted invoice code returns string.Empty. Callers showing the result should
                // expect a blank label for unknown codes.
                default:
                    return string.Empty;
            }
        }

        /*表：TYDJ  列：DM_TYDJ_JYFS  分类码 经营方式代码*/
        public static string TS_DM_JYFS(string strDM)
        {
            // Two-digit codes with gaps: "05", "07"–"10", "17"–"20", "33", "34" and "99". "06" and
            // "11" return string.Empty, and "8" does not match "08" (零售, retail).
            switch (strDM.Trim())
            {
                case "05":
                    return "加工";
                case "07":
                    return "批发";
                case "08":
                    return "零售";
                case "09":
                    return "批零兼营";
                case "10":
                    return "零批兼营";
                case "17":
                    return "修理修配";
                case "18":
                    return "劳务";
                case "19":
                    return "建筑安装";
                case "20":
                    return "装饰修饰";
                case "33":
                    return "转让无形资产";
                case "34":
                    return "销售不动产";
                case "99":
                    return "其他";
                default:
                    // Any operating-mode code outside the listed set returns string.Empty.
                    return string.Empty;
            }
        }
    }
}
