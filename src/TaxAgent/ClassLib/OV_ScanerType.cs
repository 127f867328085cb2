/*
 * Turns a stored device serial into display text, showing "无" when none is registered.
 */
using System;

namespace Pelbevio.eTax.TaxAgent.ClassLib
{
    /// <summary>
    /// 授权设备序号（Sys_Auth.SQ_JQXH）的显示文字
    /// </summary>
    public static class OV_ScanerType
    {
        /// <summary>
        /// 返回授权设备序号的显示文字：未登记设备时为“无”，否则为登记的序号本身。
        /// </summary>
        public static string GetTypeText(string inJQXH)
        {
            // Null, empty and whitespace-only input all give "无". Otherwise the value comes back
            // trimmed, so " A1 " gives "A1".
            if (string.IsNullOrEmpty(inJQXH) || inJQXH.Trim() == string.Empty)
            {
                return "无";
            }
            return inJQXH.Trim();
        }
    }
}
