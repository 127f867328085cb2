/*
 * Turns a user record into readable permission names for front-end user management. A user named
 * ADMIN (any case), or whose name before the first @ is ADMIN, gets the all-permissions label.
 * Otherwise, each recognised bit set in URight appends its label plus a Chinese enumeration comma,
 * and the trailing comma is trimmed before returning.
 */
using System;
using System.Linq;
using System.Text;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.SystemSetting.Forms
{
    /// <summary>
    /// 用户管理在前台操作权限时所需要的工具类
    /// </summary>
    public class UserOp
    {
        /// <summary>
        /// 转换为权限名称标识
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static String ConvertRightToText(Pelbevio.eTax.Common.Model.Sys_User o)
        {
            String textstr = String.Empty;
            if (o.UName.ToUpper() == "ADMIN")
                return "全部权限";
            else
            {
                //如果是上级单位
                int index;
                String newuname;
                try
                {
                    // IndexOf gives -1 when there is no @ and 0 when the name starts with @, and
                    // both skip the prefix check. For example, "admin@unit" gives the prefix
                    // "admin" and full rights.
                    index = o.UName.IndexOf("@");
                    if (index > 0)
                    {
                        newuname = o.UName.Substring(0, index);
                        if (newuname.ToUpper() == "ADMIN")
                            return "全部权限";
                    }
                }
                catch (Exception)
                {
                    // An exception while splitting the name returns an empty string, the same text
                    // a user with no recognised bits gets.
                    return "";
                }
                StringBuilder rvalue = new StringBuilder();
                // Each test masks one bit. For example, URight 5 sets bits 1 and 4, which yields
                // the tax filing label followed by the online invoicing label.
                if ((o.URight & 1) > 0)
                {
                    rvalue.Append("税费申报及缴纳、");
                }
                if ((o.URight & 2) > 0)
                {
                    rvalue.Append("综合信息报告、");
                }
                if ((o.URight & 4) > 0)
                {
                    rvalue.Append("网络发票开具、");
                }
                if ((o.URight & 8) > 0)
                {
                    rvalue.Append("发票使用、");
                }
                if ((o.URight & 16) > 0)
                {
                    rvalue.Append("税收减免、");
                }
                if ((o.URight & 32) > 0)
                {
                    rvalue.Append("证明开具、");
                }
                if ((o.URight & 64) > 0)
                {
                    rvalue.Append("税务行政许可、");
                }
                if ((o.URight & 128) > 0)
                {
                    rvalue.Append("核定管理、");
                }
                if ((o.URight & 256) > 0)
                {
                    rvalue.Append("一般退抵税管理、");
                }
                if ((o.URight & 512) > 0)
                {
                    rvalue.Append("出口退税管理、");
                }
                // Bit 2^29 is tested here, between 512 and 1024, so the user-management label
                // appears at this position in the text rather than at the end.
                if ((o.URight & 536870912) > 0)
                {
                    rvalue.Append("用户管理、");
                }
                if ((o.URight & 1024) > 0)
                {
                    rvalue.Append("增值税抵扣凭证管理、");
                }
                if ((o.URight & 2048) > 0)
                {
                    rvalue.Append("税务带保管资金收取、");
                }
                if ((o.URight & 4096) > 0)
                {
                    rvalue.Append("预约定价安排、");
                }
                if ((o.URight & 8192) > 0)
                {
                    rvalue.Append("纳税信用、");
                }
                if ((o.URight & 16384) > 0)
                {
                    rvalue.Append("涉税专业服务机构管理、");
                }
                if ((o.URight & 32768) > 0)
                {
                    rvalue.Append("法律追责与救济事项、");
                }
                if ((o.URight & 65536) > 0)
                {
                    rvalue.Append("其他服务、");
                }
                if ((o.URight & 131072) > 0)
                {
                    rvalue.Append("税源维护、");
                }
                if ((o.URight & 262144) > 0)
                {
                    rvalue.Append("房开建安、");
                }

                // 524288 (2^19) is the highest of the contiguous low bits tested, so bits 2^20
                // through 2^28 and any above 2^29 add no label.
                if ((o.URight & 524288) > 0)
                {
                    rvalue.Append("跨区域涉税事项、");
                }
                textstr = rvalue.ToString();
                // This drops the separator left by the last Append. For example, bits 1 and 2 give
                // two labels joined by a single comma.
                if (textstr.Length > 0)
                    textstr = textstr.Substring(0, textstr.Length - 1);
                return textstr;
            }

        }
        
    }
}
