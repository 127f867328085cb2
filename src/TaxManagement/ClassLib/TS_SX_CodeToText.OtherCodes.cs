/*
 * Static lookups that turn a short numeric code into its Chinese display name, plus two methods
 * (TS_DM_ZXYY and TS_DM_HBFLLX) that run the other way and turn a Chinese name into its code.
 * Every method trims its argument, compares it exactly against a fixed switch, and returns
 * string.Empty for anything it does not know, which a caller can test with string.IsNullOrEmpty.
 * The methods share no state and need no call order; each result depends only on the one string
 * passed in. A null argument is not guarded: Trim is called on it first and throws
 * NullReferenceException.
 */
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 编码名称转换类
    /// </summary>
    public partial class TS_SX_CodeToText
    {
        /// <summary>
        /// 国标登记代码_单位性质
        /// </summary>
        public static string TS_DM_GBDJ_DM_DWXZ(string strDM)
        {
            // Trim removes only surrounding whitespace, so " 1 " matches "1", but "01" does not,
            // because these keys are single digits.
            switch (strDM.Trim())
            {
                case "1": return "企业";
                case "2": return "事业单位";
                case "3": return "社会团体";
                case "4": return "民办非企业单位";
                case "5": return "机关";
                case "9": return "其他组织机构";
                // Codes 6 to 8, and any other unlisted value, fall through here and give an empty
                // string rather than an exception.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 终止原因
        /// </summary>
        public static string TS_DM_ZXYY(string strDM)
        {
            // Despite the parameter name, the input here is the Chinese reason text and the result
            // is the two-digit code, for example "依法破产" gives "04". A string switch compares
            // ordinally, so the text must match character for character.
            switch (strDM.Trim())
            {
                case "依法解散": return "01";
                case "依法合并": return "02";
                case "依法分立": return "03";
                case "依法破产": return "04";
                case "依法终止扣缴义务": return "05";
                // This key contains a full-width comma and the enumeration mark 、. Input that uses
                // ASCII commas or has extra inner spaces will not match and yields string.Empty.
                case "境外企业在中国境内承包建筑、安装、装配、勘探工程和提供劳务，项目完工": return "06";
                case "非境内注册居民企业经税务总局确认终止居民身份": return "07";
                case "因住所、经营地点变动而改变税务登记机关": return "08";
                case "被工商行政管理机关吊销营业执照": return "09";
                case "有关机关批准或者宣告终止": return "10";
                case "被其他机关予以撤销登记": return "11";
                case "自然人离境": return "12";
                case "自然人离职": return "13";
                case "自然人死亡": return "14";
                case "经确认非正常户期限达到规定期限以上": return "15";
                case "其他注销原因": return "99";
                // Any unmatched text, including a reason that is worded slightly differently,
                // returns an empty code. The caller therefore cannot tell a misspelling from an
                // unknown reason.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 合并分立类型
        /// </summary>
        public static string TS_DM_HBFLLX(string strDM)
        {
            // This method also maps text to code. The codes group by first digit: "1x" for
            // merger-related kinds, "2x" for split-related kinds and "90" for other.
            switch (strDM.Trim())
            {
                // Each case compares the whole trimmed string, not a prefix, so "合并" gives "10"
                // while "吸收合并" gives "11".
                case "合并": return "10";
                case "吸收合并": return "11";
                case "新设分立": return "22";
                // Case order does not affect the result, because C# forbids duplicate case labels.
                // "分立" still maps to "20" even though it is listed after "新设分立".
                case "分立": return "20";
                case "其他": return "90";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 减免政策大类
        /// </summary>
        public static string TS_DM_JMBN_DL(string strDM)
        {
            // Keys are two-digit strings with a leading zero. "07" and "11" are not listed, so
            // they return string.Empty like any other unknown code.
            switch (strDM.Trim())
            {
                case "01": return "改善民生";
                case "02": return "鼓励高新技术";
                case "03": return "促进区域发展";
                case "04": return "促进小微企业发展";
                case "05": return "转制升级";
                case "06": return "节能环保";
                case "08": return "支持金融资本市场";
                case "09": return "支持三农";
                case "10": return "支持文化教育体育";
                case "12": return "支持其他各项事业";
                case "13": return "享受税收协定待遇"; 
                // Any unknown category, including "7" without its leading zero, ends here with an
                // empty string.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 减免政策细类
        /// </summary>
        public static string TS_DM_JMBN_XL(string strDM)
        {
            // The cases are not in numeric order, which does no harm: each label is a distinct
            // constant, and adding a code that is already present is a compile error rather than a
            // silent override. For example, "04" gives "飞机制造", while "4" gives string.Empty
            // because the leading zero is part of the key.
            switch (strDM.Trim())
            {
                case "05": return "提高居民收入";
                case "14": return "教育";
                case "16": return "救灾及重建";
                case "19": return "科技发展";
                case "20": return "科研机构转制";
                case "24": return "企业发展";
                case "33": return "西部开发";
                case "34": return "医疗卫生";
                case "44": return "高新技术";
                case "53": return "免征增值税和营业税政策";
                case "06": return "公益";
                case "23": return "农村建设";
                case "41": return "自主创新";
                case "10": return "环境保护";
                case "17": return "住房";
                case "21": return "两岸交流";
                case "42": return "电力建设";
                case "11": return "基础设施建设";
                case "30": return "外包服务";
                case "45": return "投资创业";
                case "04": return "飞机制造";
                case "07": return "国防建设";
                case "27": return "社会保障";
                case "43": return "无偿援助";
                case "03": return "东部发展";
                case "15": return "金融市场";
                case "18": return "军转择业";
                case "22": return "肥料饲料";
                case "12": return "技术转让";
                case "13": return "交通运输";
                case "26": return "商品储备";
                case "36": return "再就业扶持";
                case "40": return "资源综合利用";
                case "28": return "未达起征点";
                case "32": return "文化";
                case "39": return "资本市场";
                case "52": return "成品油"; 
                case "99": return "其他"; 
                // Every key not listed above, such as "01" or "02", returns an empty string.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 减免类型
        /// </summary>
        public static string TS_DM_JMBN_JMLX(string strDM)
        {
            // The single-digit keys 1 to 3 name the three reduction forms and "9" is the
            // catch-all. Any other digit returns an empty string.
            switch (strDM.Trim())
            {
                case "1": return "税率式减免";
                case "2": return "税额式减免";
                case "3": return "税基式减免";
                case "9": return "其他";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 减免方式
        /// </summary>
        public static string TS_DM_JMBN_JMFS(string strDM)
        {
            // Keys are two digits, with "99" as the catch-all. After trimming, "1" or "001" still
            // fail to match and give string.Empty.
            switch (strDM.Trim())
            {
                case "01": return "征前减免";
                case "02": return "退库减免";
                case "03": return "抵顶欠税";
                case "99": return "其他";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 减免子类型
        /// </summary>
        public static string TS_DM_JMBN_JMZLX(string strDM)
        {
            // Only two sub-types are defined, so "03" or any other value gives an empty string.
            switch (strDM.Trim())
            {
                case "01": return "减征";
                case "02": return "免征";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 事项小类
        /// </summary>
        public static string TS_DM_SSXL(string strDM)
        {
            // Four-digit matter codes in which leading zeros matter: "0004" maps to "注销税务登记",
            // while "4" returns empty. The order is not numeric (for example, "0096" and "0099"
            // come before "0093"). Several numbers, such as "0011" and "0015", have no entry.
            switch (strDM.Trim())
            {
                case "0000": return "临时纳税人设立登记";
                case "0001": return "变更登记";
                case "0002": return "停业登记";
                case "0003": return "复业登记";
                case "0004": return "注销税务登记";
                case "0005": return "合并分立报告";
                case "0006": return "财务会计制度（准则）及核算软件备案";
                case "0007": return "存款账户账号报告";
                case "0008": return "企业所得税汇总纳税企业总分机构信息备案";
                case "0009": return "文化事业建设费缴费信息登记";
                case "0010": return "外埠纳税人经营地报验登记";
                case "0012": return "外出经营活动税收管理证明缴销申请";
                case "0013": return "外出经营活动税收管理证明申请";
                case "0014": return "纳税人减免税备案信息";
                case "0016": return "延期申报申请";
                case "0017": return "延期缴纳税款申请";
                case "0018": return "增值税一般纳税人资格登记表";
                case "0019": return "一般纳税人选择简易办法征收备案";
                case "0020": return "选择按小规模纳税人纳税的情况登记";
                case "0021": return "发票票证核定";
                case "0026": return "防伪税控企业最高开票限额申请";
                case "0096": return "网签三方协议";
                case "0099": return "实名办税采集";
                case "0093": return "跨区域涉税事项报告";
                case "0103": return "服务贸易等项目对外支付税务备案";
                case "0105": return "企业所得税清算事项报备";
                case "0107": return "入库减免退抵税";
                // "0161" and "0156" name registering and cancelling the same withholding
                // registration. They are separate keys, and each resolves only to its own text.
                case "0161": return "扣缴税款登记";
                case "0156": return "注销扣缴税款登记";
                case "0155": return "发票挂失";
                case "0153": return "不予加收滞纳金通知";
                case "0111": return "中国税收居民身份证明的开具"; 
                case "0112": return "石脑油、燃料油消费税退税";
                case "0113": return "丢失增值税专用发票已报税证明"; 
                case "0114": return "作废开具红字发票信息表";
                case "0115": return "逾期增值税扣税凭证抵扣申请";
                case "0116": return "欠税人处置不动产或者大额资产报告";
                case "0117": return "增量房销售信息采集";
                case "0118": return "存量房销售信息采集事项";
                case "0119": return "税源申报明细报告";
                case "0120": return "土地出（转）让信息采集";
                case "0121": return "信用复评";
                case "0122": return "车船税多缴退抵税";
                case "0123": return "转开印花税票销售凭证";
                case "0124": return "汇算清缴结算多缴退抵税";
                case "0125": return "纳税人需求";
                case "0126": return "预约定价安排";
                case "0127": return "行政救济赔偿申请书";
                case "0128": return "行政救济税务行政复议申请书";
                case "0129": return "行政救济听证申请书";
                case "0130": return "纳税人需求反馈";
                case "0131": return "纳税担保申请";
                case "0132": return "资源税管理证明甲";
                case "0133": return "资源税管理证明乙";
                case "0134": return "未按期申报抵扣增值税扣税凭证抵扣申请";
                case "0135": return "证件遗失损毁";
                case "0136": return "信用补评";
                case "0137": return "误收多缴退抵税";
                case "0138": return "办税评价";
                case "0139": return "两证整合个体工商户清税申报";
                case "0140": return "一照一码户清税申报";
                case "0141": return "增值税期末留抵税退税";
                case "0142": return "税收减免核准";
                case "0143": return "定期定额户申请核定申请";
                case "0144": return "货物运输业小规模纳税人异地代开增值税专用发票备案";
                case "0145": return "车辆购置税申报";
                case "0146": return "税务行政许可-企业印制发票审批";
                case "0147": return "非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批";
                case "0148": return "发票缴销管理";
                case "0149": return "委托代开发票信息采集";
                case "0150": return "对采取实际利润额预缴以外的其他企业所得税预缴方式的核定";
                case "0151": return "对纳税人变更纳税定额的核准";
                case "0152": return "车辆购置退税";
                // "0154" and "0008" have nearly identical names but are separate keys, so each
                // code returns only its own wording.
                case "0154": return "企业所得税汇总纳税企业总分支机构信息备案";
                case "0157": return "边贸代理出口备案";
                case "0158": return "单位纳税人登记";
                case "0159": return "个体经营登记";
                case "0160": return "临时税务登记";
                case "0164": return "增值税进项税额扣除标准核定申请";
                case "0165": return "增值税普通发票（自然人）代开申请";
                case "0166": return "代开发票作废";
                case "0167": return "境内机构和个人发包工程作业或劳务项目报告表";
                case "0168": return "非居民项目合同款项支付情况报告表";
                case "0169": return "非居民项目合同变更情况报告表";
                case "0170": return "自然人车辆购置税申报";
                case "0171": return "车辆购置税退税";
                case "0172": return "税务代保管资金资金收取";
                case "0173": return "预约服务";
                case "0174": return "红字增值税专用发票开具申请";
                case "0178": return "税务师事务所行政登记表";
                case "0179": return "税务师事务所变更/终止行政登记表";
                case "0180": return "增量房房源信息报告";
                case "0181": return "转开税收完税证明";
                case "0182": return "出口退税管理";
                // Unlisted matter codes, such as "0011", fall through to an empty string.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 征收项目
        /// </summary>
        public static string TS_DM_ZSXM(string strDM)
        {
            // Five-digit levy item codes. The lookup uses the whole key, so "30200" does not cover
            // "30201" or other codes that share its first digits; each code needs its own case.
            switch (strDM.Trim())
            {
                case "10101": return "增值税";
                case "10102": return "消费税";
                case "10103": return "营业税";
                case "10104": return "企业所得税";
                case "10105": return "企业所得税退税";
                case "10106": return "个人所得税";
                case "10107": return "资源税";
                case "10109": return "城市维护建设税";
                case "10110": return "房产税";
                case "10111": return "印花税";
                case "10112": return "城镇土地使用税";
                case "10113": return "土地增值税";
                case "10114": return "车船税";
                case "10115": return "船舶吨税";
                case "10116": return "车辆购置税";
                case "10117": return "关税";
                case "10118": return "耕地占用税";
                case "10119": return "契税";
                case "10120": return "烟叶税";
                case "10125": return "屠宰税（废止）";
                case "10199": return "其他税收收入";
                case "10200": return "社会保险基金收入";
                case "10201": return "企业职工基本养老保险基金收入";
                case "10202": return "失业保险基金收入";
                case "10203": return "基本医疗保险基金收入";
                case "10204": return "工伤保险基金收入";
                case "10205": return "生育保险基金收入";
                case "10206": return "新型农村合作医疗基金收入";
                case "10207": return "城镇居民基本医疗保险基金收入";
                case "10210": return "城乡居民基本养老保险基金收入";
                case "10211": return "机关事业单位基本养老保险基金收入";
                case "10291": return "机关事业单位职业年金";
                case "10299": return "其他社会保险基金收入";
                // "30100", "30200", "30400", "30500" and "30700" are ordinary keys like the rest.
                // They match only themselves, not the codes that follow them.
                case "30100": return "政府性基金收入";
                case "30144": return "城市公用事业附加收入";
                case "30150": return "大中型水库库区基金";
                case "30158": return "国家重大水利工程建设基金收入";
                case "30175": return "废弃电器电子产品处理基金收入";
                case "30176": return "水土保持补偿费收入";
                case "30199": return "其他政府性基金收入";
                case "30200": return "专项收入";
                case "30201": return "排污费收入";
                case "30202": return "水资源费收入";
                case "30203": return "教育费附加";
                case "30216": return "地方教育附加";
                case "30217": return "文化事业建设费";
                case "30218": return "残疾人就业保障金";
                case "30221": return "水利建设专项收入";
                case "30299": return "其他专项收入";
                case "30400": return "行政事业性收费收入";
                case "30407": return "财政行政事业性收费收入";
                case "30408": return "税务行政事业性收费收入"; 
                case "30432": return "国土资源行政事业性收费收入";
                case "30446": return "水利行政事业性收费收入";
                case "30499": return "其他行政事业性收费收入";
                case "30500": return "罚没收入";
                case "30501": return "税务部门罚没收入";
                case "30700": return "国有资源（资产）有偿使用收入"; 
                case "30701": return "海上石油矿区使用费";
                case "30702": return "陆上石油矿区使用费";
                case "30703": return "场地使用费收入";
                case "30705": return "利息收入"; 
                case "30799": return "其他国有资源（产）有偿使用收入";
                case "39900": return "其他收入"; 
                // Codes outside the list, such as "10108" or "30100 " with inner padding, return
                // string.Empty. Trailing whitespace alone is removed by Trim and still matches.
                default: return string.Empty;
            }
        } 

        /// <summary>
        /// 税款属性
        /// </summary>
        public static string TS_DM_SKSX(string strDM)
        {
            // Four-digit tax attribute codes whose first two digits group related kinds; for
            // example, every "02xx" entry names a prepaid or advance amount. Matching ignores this
            // grouping and uses only the full four-digit key.
            switch (strDM.Trim())
            {
                case "0101": return "一般申报";
                case "0102": return "零散税收";
                case "0103": return "呆账税金";
                case "0104": return "清算税(费)款";
                case "0105": return "委托代征税款";
                case "0106": return "代收代缴税款";
                case "0107": return "代扣代缴税款";
                case "0108": return "代售印花税票";
                case "0109": return "出口退税退运补税";
                case "0110": return "特别纳税调整自行调整税款";
                case "0111": return "随机抽查自查补税";
                case "0201": return "分期预缴税款";
                case "0202": return "延期申报预收税款";
                case "0203": return "出口货物预收税款";
                case "0204": return "代开发票预收税款";
                case "0205": return "查补预收税款";
                case "0206": return "特别纳税调整自行缴纳(预缴)";
                case "0207": return "预缴费款";
                case "0208": return "辅导期一般纳税人预缴税款";
                case "0209": return "项目部预缴";
                case "0299": return "其他预收税款";
                case "0301": return "纳税评定税款";
                case "0401": return "查补税(费)款";
                case "0402": return "查退税款";
                case "0403": return "行政复议应补税(费)";
                case "0404": return "行政诉讼应补税(费)";
                case "0405": return "特别纳税调整补税";
                case "0406": return "其他出口退税追缴税款";
                case "0407": return "政策性补缴";
                case "0501": return "行为罚款";
                case "0502": return "没收违法所得";
                case "0503": return "涉税罚款";
                case "0504": return "没收非法财物的拍卖款";
                case "0601": return "海关代征";
                // "0701" returns the same text, "征前减免", that TS_DM_JMBN_JMFS returns for "01". The
                // two tables are independent, so editing one leaves the other unchanged.
                case "0701": return "征前减免";
                case "0801": return "提退税款";
                case "9999": return "其他";
                // Any code not listed, including a three-digit form such as "101", returns an
                // empty string.
                default: return string.Empty;
            }
        }
    }
}
