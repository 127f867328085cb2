/*
 * Turns verify-result codes and invoice-kind codes into display text by looking them up in fixed
 * static tables, with the invoice type choosing the table. Lookup trims the code first. A null
 * code comes back as an empty string, and a code missing from the table comes back unchanged. For
 * HWYS kinds only, a one-character code is retried with a leading zero.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 认证结果代码、发票种类代码转换为中文（文字与查询界面的下拉选项一致）；未列出的代码原样返回
    /// </summary>
    public class NumToCH
    {
        // 增值税专用发票：认证结果 JG（查询界面“认证结果”下拉项依次对应 ZZInformationQuery.SelectVerifyResult 的代码；
        // 00、01、03 是查询统计的认证通过数）
        private static readonly Dictionary<string, string> ZZResult = new Dictionary<string, string>
        {
            { "00", "自动通过" },
            { "01", "校正通过" },
            { "02", "认证未通过" },
            { "03", "当月已认证" },
            { "04", "一般资格前" },
            { "10", "尚未认证" },
            { "11", "待接收" }
        };

        // 认证平台返回的增值税认证结果（OV_Enum_ZZResult）
        private static readonly Dictionary<string, string> PlatResult = new Dictionary<string, string>
        {
            { "0", "自动通过" },
            { "1", "校正通过" },
            { "2", "认证未通过" },
            { "3", "当月已认证" },
            { "4", "一般资格前" },
            { "10", "尚未认证" },
            { "11", "已打包" },
            { "12", "作废" }
        };

        // 货物运输发票认证结果（OV_Enum_YSResult，见 YSInformationQuery.SelectVerifyResult）
        private static readonly Dictionary<string, string> YSResult = new Dictionary<string, string>
        {
            { "0", "认证不符" },
            { "1", "认证相符" },
            { "2", "重复认证" },
            { "-3", "重复认证" },
            { "3", "密文有误" },
            { "4", "无法认证" },
            { "5", "多次认证" },
            { "-5", "多次认证" },
            { "9", "等待认证" },
            { "-9", "等待认证" },
            { "11", "已打包" },
            { "12", "作废" },
            { "13", "未入库" },
            { "14", "待接收" },
            { "-1", "入库失败" },
            { "-2", "当月已认证" },
            { "-4", "纳税人未授权" },
            { "-6", "超过最大认证次数" },
            { "-7", "认证时间超过180天" },
            { "-8", "代码和金额不一致" }
        };

        // 货物运输发票开票种类 FpKind（见 YSInformationQuery.SelectInvoiceType）
        private static readonly Dictionary<string, string> YSKind = new Dictionary<string, string>
        {
            { "01", "公路、内河自开" },
            { "02", "公路、内河代开" },
            { "04", "机动车" },
            { "08", "增值税自开" },
            { "09", "增值税代开" }
        };

        /// <summary>
        /// Shared by ResultStr and TypeStr; the map reference picks the table, and comparing it
        /// with YSKind enables the zero-padding retry only for kinds.
        /// </summary>
        private static string Lookup(Dictionary<string, string> map, string code)
        {
            // Returning early keeps Trim from being called on null, so a null database value shows
            // as blank.
            if (code == null) return string.Empty;
            string text;
            // The key is trimmed, so " 01 " finds "01".
            if (map.TryGetValue(code.Trim(), out text)) return text;
            // 运输发票的代码也有写成一位的（如 "1"），补足两位再查
            if (map == YSKind && code.Trim().Length == 1 && map.TryGetValue("0" + code.Trim(), out text)) return text;
            // A miss returns the caller's original, untrimmed code; for example "99" displays as
            // "99" instead of failing.
            return code;
        }

        /// <summary>
        /// 认证结果代码转中文
        /// </summary>
        public string ResultStr(string strCode, OV_Enum_Invoice invoice)
        {
            // Only ZZSZ and PlatTaxData have their own tables; every other invoice value,
            // including HWYS, falls through to YSResult.
            switch (invoice)
            {
                case OV_Enum_Invoice.ZZSZ:
                    return Lookup(ZZResult, strCode);
                case OV_Enum_Invoice.PlatTaxData:
                    return Lookup(PlatResult, strCode);
                default:
                    return Lookup(YSResult, strCode);
            }
        }

        /// <summary>
        /// 发票种类代码转中文
        /// </summary>
        public string TypeStr(string strKind, OV_Enum_Invoice invoice)
        {
            // Only HWYS kinds are translated, e.g. "1" is padded to "01" and found in YSKind.
            if (invoice == OV_Enum_Invoice.HWYS)
            {
                return Lookup(YSKind, strKind);
            }
            // Other invoice kinds show the stored code as it is, with null shown as empty.
            return strKind ?? string.Empty;
        }
    }
}
