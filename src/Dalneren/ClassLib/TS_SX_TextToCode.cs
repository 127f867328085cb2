// The TaxManagement forms call this class without importing Dalneren.ClassLib; the alias reaches it.
global using TS_SX_TextToCode = Pelbevio.eTax.Dalneren.ClassLib.TS_SX_TextToCode;

using System;

namespace Pelbevio.eTax.Dalneren.ClassLib
{
    /// <summary>
    /// 报文取值：空值转成报文里用的空串、0 或 0.00，日期转成 yyyy-MM-dd
    /// </summary>
    public class TS_SX_TextToCode
    {
        /// <summary>
        /// null 转为空串
        /// </summary>
        public static string TS_NULLToEmpty(string strText)
        {
            // Only null is replaced; an empty or whitespace string is returned as it is.
            if (strText == null) return string.Empty;
            return strText;
        }

        /// <summary>
        /// null 或 DBNull 转为空串，其余取 ToString()
        /// </summary>
        public static string TS_ObjectToString(object objValue)
        {
            // DBNull.Value is what database reads give for NULL, so it is treated like null. Any
            // other object, a number included, goes through its own ToString.
            if (objValue == null || objValue == DBNull.Value) return string.Empty;
            return objValue.ToString();
        }

        /// <summary>
        /// 空值转为 0（标识、序号类字段）
        /// </summary>
        public static string TS_NULLTo0(string strText)
        {
            // Blank means null, empty or whitespace only, so "  " becomes "0". Non-blank text is
            // returned untrimmed, so " 5 " stays " 5 ".
            if (string.IsNullOrEmpty(strText) || strText.Trim() == string.Empty) return "0";
            return strText;
        }

        /// <summary>
        /// 空值转为 0.00（金额类字段）
        /// </summary>
        public static string TS_NULLToF0(string strText)
        {
            // Same blank rule as TS_NULLTo0 with "0.00" as the fallback. Text such as "12.5"
            // passes through without being reformatted to two decimals.
            if (string.IsNullOrEmpty(strText) || strText.Trim() == string.Empty) return "0.00";
            return strText;
        }

        /// <summary>
        /// 日期文本转为 yyyy-MM-dd；空值或不是日期的文本转为空串
        /// </summary>
        public static string TS_DATE(string strText)
        {
            DateTime dt;
            // The trimmed text is parsed with the current culture and the format drops any time
            // part. Null, empty or unparseable text gives an empty string rather than an
            // exception.
            if (string.IsNullOrEmpty(strText) || !DateTime.TryParse(strText.Trim(), out dt)) return string.Empty;
            return dt.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 身份证件类型名称转代码（OD_BB_TextToCode 的代码表）
        /// </summary>
        public static string TS_DM_SFZJLX(string strMC)
        {
            // Has no table of its own; the result is whatever OD_BB_TextToCode.OD_DM_SFZJLX
            // returns for the same name.
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_SFZJLX(strMC);
        }

        /// <summary>
        /// 扣款状态名称转代码（查询条件，用于 like）：全部转为 %，其余按缴款信息查询界面的列表顺序取代码
        /// </summary>
        public static string TS_DM_KKZT(string strMC)
        {
            // Names must match exactly, with no trimming. A null switch value also lands in
            // default, and "%" used as a LIKE pattern matches every status.
            switch (strMC)
            {
                case "状态不明": return "0";
                case "成功": return "1";
                case "失败": return "2";
                case "扣款锁定": return "3";
                case "接受回执成功": return "4";
                default: return "%";
            }
        }

        // 以下代码表取自建安项目登记表的下拉项（代码与名称）；不在表中的代码转为空串

        /// <summary>
        /// 计税方法代码转名称
        /// </summary>
        public static string TS_STR_JSFS(string strDM)
        {
            // Codes are compared exactly, so "1" or " 01" give an empty string just as unknown
            // codes do.
            switch (strDM)
            {
                case "01": return "简易";
                case "02": return "一般";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 项目性质代码转名称
        /// </summary>
        public static string TS_STR_XMXZ(string strDM)
        {
            switch (strDM)
            {
                case "01": return "路";
                case "02": return "桥";
                case "03": return "房屋";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 项目类别代码转名称
        /// </summary>
        public static string TS_STR_XMLB(string strDM)
        {
            switch (strDM)
            {
                case "01": return "建筑";
                case "02": return "安装";
                case "03": return "装饰";
                case "04": return "修缮";
                case "05": return "其他";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 承包方式代码转名称
        /// </summary>
        public static string TS_STR_CBFS(string strDM)
        {
            switch (strDM)
            {
                case "01": return "全包";
                case "02": return "半包";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 收款方式代码转名称
        /// </summary>
        public static string TS_STR_SFKFS(string strDM)
        {
            // Only 01, 04 and 03 are in this table, so 02 or any other code gives an empty string.
            // These are the same three codes that ConstructionProjectRegistrationForm's combo
            // handler reacts to.
            switch (strDM)
            {
                case "01": return "按周期结算";
                case "04": return "按固定日期结算";
                case "03": return "其他方式";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 周期结算周期代码转名称
        /// </summary>
        public static string TS_STR_ZQJSZQ(string strDM)
        {
            switch (strDM)
            {
                case "01": return "月";
                case "02": return "季";
                case "03": return "半年";
                case "04": return "一年";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 付款项目的项目性质代码转名称（与项目性质同一代码表）
        /// </summary>
        public static string TS_STR_FKXMXZ(string strDM)
        {
            // Uses the project-nature table directly, so a change to TS_STR_XMXZ changes both
            // results.
            return TS_STR_XMXZ(strDM);
        }
            // 以下名称转代码取自税务管理类（TS_SX_CodeToText）的代码表，按名称反查代码；名称不在表中转为空串

        /// <summary>
        /// 在代码表中按名称反查代码：逐个取 digits 位的代码，转出的名称与 strMC 相同即是
        /// </summary>
        private static string TS_MCToDM(Func<string, string> codeToText, int digits, string strMC)
        {
            // A blank name returns empty at once, so the search loop never runs for it.
            if (string.IsNullOrEmpty(strMC) || strMC.Trim() == string.Empty) return string.Empty;
            // The candidate count is 10 to the power digits: 2 digits gives 100 codes and 4 digits
            // gives 10000, each one a call to codeToText.
            int max = (int)Math.Pow(10, digits);
            for (int i = 0; i < max; i++)
            {
                // PadLeft makes fixed-width codes: digits 2 and i 7 give "07", and digits 4 and i
                // 42 give "0042".
                string dm = i.ToString().PadLeft(digits, '0');
                // Only the name is trimmed, not codeToText's result. The search runs upward from
                // all zeros, so if two codes share a name the lowest one is returned.
                if (codeToText(dm) == strMC.Trim()) return dm;
            }
            return string.Empty;
        }

        /// <summary>
        /// 隶属关系名称转代码
        /// </summary>
        public static string TS_DM_LSGX(string strMC)
        {
            // Two-digit codes, so at most 100 lookups, from "00" to "99".
            return TS_MCToDM(Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_GBDJ_DM_LSGX, 2, strMC);
        }

        /// <summary>
        /// 税款属性名称转代码
        /// </summary>
        public static string TS_DM_SKSX(string strMC)
        {
            // Four-digit codes, so an unmatched name costs the full 10000 calls to TS_DM_SKSX
            // before an empty string comes back.
            return TS_MCToDM(Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_SKSX, 4, strMC);
        }

        /// <summary>
        /// 合并分立类型名称转代码（税务管理类的合并分立类型表本就按名称取代码）
        /// </summary>
        public static string TS_DM_HBFLLX(string strMC)
        {
            // Null is turned into an empty string before the call so the lookup never receives
            // null; its result is returned as is.
            return Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_HBFLLX(strMC ?? string.Empty);
        }

        /// <summary>
        /// 事项小类名称转代码（查询条件，用于 like）：空值或不在表中的名称转为 %
        /// </summary>
        public static string TS_DM_SSXL(string strMC)
        {
            // Any empty result from the reverse lookup becomes "%", whether it came from a blank
            // name or from no match. An unknown subtype name therefore leaves the LIKE filter
            // unnarrowed.
            string dm = TS_MCToDM(Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_SSXL, 4, strMC);
            return dm == string.Empty ? "%" : dm;
        }

        /// <summary>
        /// 会计制度（准则）名称转代码
        /// </summary>
        public static string TS_CW_KJZD(string strMC)
        {
            // Three-digit codes, from "000" to "999", so up to 1000 lookups.
            return TS_MCToDM(Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_GBDJ_DM_SYKJZD, 3, strMC);
        }

        /// <summary>
        /// 财务会计制度名称转代码（与会计制度同一代码表）
        /// </summary>
        public static string TS_CW_CWZD(string strMC)
        {
            return TS_CW_KJZD(strMC);
        }

        // 以下代码表按界面下拉项的顺序取代码（01 起）；不在表中的名称转为空串

        /// <summary>
        /// 在名称表中按顺序取代码：第 n 项（从 1 起）为 n 补足两位
        /// </summary>
        private static string TS_MCToXH(string strMC, params string[] mcs)
        {
            // Null returns empty. Other names are trimmed and compared by exact, case-sensitive
            // string equality, and the first equal entry decides the code.
            if (strMC == null) return string.Empty;
            int i = Array.IndexOf(mcs, strMC.Trim());
            // The position is the code: index 1 formats as "02" through the "00" pattern.
            // Inserting or reordering entries renumbers every code after that point.
            return i < 0 ? string.Empty : (i + 1).ToString("00");
        }

        /// <summary>
        /// 事项大类名称转代码（办税进度查询界面的事项大类列表）
        /// </summary>
        public static string TS_DM_SSDL(string strMC)
        {
            // Eight entries, so codes run from "01" to "08"; "申报" sits at index 4 and gives "05".
            return TS_MCToXH(strMC, "登记", "发票", "优惠", "认定", "申报", "征收", "实名认证", "网签三方协议");
        }

        /// <summary>
        /// 一般纳税人资格登记的纳税人类别名称转代码
        /// </summary>
        public static string TS_DM_NSRLB(string strMC)
        {
            return TS_MCToXH(strMC, "企业", "非企业性单位", "个体工商户", "其他");
        }

        /// <summary>
        /// 一般纳税人资格登记的主营业务类别名称转代码
        /// </summary>
        public static string TS_DM_NSRZY(string strMC)
        {
            return TS_MCToXH(strMC, "工业", "商业", "服务业", "其他");
        }

        /// <summary>
        /// 低值易耗品摊销方法名称转代码
        /// </summary>
        public static string TS_CW_TXFF(string strMC)
        {
            return TS_MCToXH(strMC, "一次摊销法", "五五摊销法", "分次摊销法", "其他");
        }

        /// <summary>
        /// 折旧方法大类名称转代码（财务会计制度备案表的大类列表）
        /// </summary>
        public static string TS_CW_ZJFFDL(string strMC)
        {
            return TS_MCToXH(strMC, "直线折旧法", "加速折旧法");
        }

        /// <summary>
        /// 折旧方法小类名称转代码（财务会计制度备案表的小类列表，直线折旧法的三项在前）
        /// </summary>
        public static string TS_CW_ZJFFXL(string strMC)
        {
            // Ten entries, so the last one, "其他", gives "10".
            return TS_MCToXH(strMC, "平均年限法", "工作量法", "产量法", "双倍余额递减法", "年数总和法", "盘算法", "重置法", "赔偿基金法", "年金法", "其他");
        }

        /// <summary>
        /// 成本核算方法名称转代码
        /// </summary>
        public static string TS_CW_CBHSFF(string strMC)
        {
            return TS_MCToXH(strMC, "品种法", "分批法", "分步法", "分类法", "定额法", "其他");
        }

        /// <summary>
        /// 财务报表报送小类名称转代码
        /// </summary>
        public static string TS_CW_CWBBBSXL(string strMC)
        {
            return TS_MCToXH(strMC, "企业会计准则", "小企业会计准则", "企业会计制度", "事业单位会计制度", "民间非营利组织会计制度", "其他");
        }

        /// <summary>
        /// 会计核算软件数据库类型名称转代码
        /// </summary>
        public static string TS_CW_SJKLX(string strMC)
        {
            // Names differing only in letter case find nothing and give an empty string; "其他" is
            // seventh and gives "07".
            return TS_MCToXH(strMC, "Oracle", "SQL Server", "DB2", "Sybase", "Access", "MySQL", "其他");
        }

        /// <summary>
        /// 开采油（气）资源企业的资产折耗（摊销、折旧）方法名称转代码
        /// </summary>
        public static string TS_CW_KQQYZCXHFF(string strMC)
        {
            return TS_MCToXH(strMC, "直线法", "产量法", "其他");
        }

        /// <summary>
        /// 会计报表名称转代码
        /// </summary>
        public static string TS_CW_KJBBMC(string strMC)
        {
            return TS_MCToXH(strMC, "资产负债表", "利润表", "现金流量表", "所有者权益变动表", "其他");
        }

        /// <summary>
        /// 报送时间（报送周期）名称转代码（财务会计制度备案表的周期列表）
        /// </summary>
        public static string TS_CW_BSSJ(string strMC)
        {
            return TS_MCToXH(strMC, "年报", "季报", "月报");
        }

        /// <summary>
        /// 报送期限名称（周期-期限）转代码（财务会计制度备案表按周期给出的期限列表）
        /// </summary>
        public static string TS_CW_BSQX(string strMC)
        {
            // Each entry joins period and deadline with a hyphen, so the caller must pass that
            // whole combined text; "季报-15日" is at index 3 and gives "04".
            return TS_MCToXH(strMC, "年报-45日", "年报-4个月", "年报-5个月", "季报-15日", "月报-15日");
        }

        /// <summary>
        /// 会计报表类型名称转代码（财务会计制度备案表的报表类型列表）
        /// </summary>
        public static string TS_CW_BBLX(string strMC)
        {
            // Three entries, "01" to "03", following the same position rule as TS_CW_BSSJ but with
            // different names.
            return TS_MCToXH(strMC, "年报表", "季报表", "月报表");
        }
    }
}
