/*
 * Builds the main window title from the system name, version and version-type text. It then
 * appends the logged-in user and the taxpayer name, each only when its object exists and its name
 * is non-empty.
 */
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 窗体标题：系统名称、版本，登录后加当前用户和纳税人
    /// </summary>
    public static class FormOp
    {
        public static string GetText()
        {
            // Trim drops the trailing space left by an empty version-type text. For example, name
            // "A", version "2.1" and an empty type give "A v2.1" rather than "A v2.1 ".
            string vText = string.Format("{0} v{1} {2}", eTaxInfo.EName, eTaxInfo.EVersion, PublicInfo.VersionTypeText).Trim();
            if (PublicInfo.Sys_User != null && !string.IsNullOrEmpty(PublicInfo.Sys_User.UName))
            {
                vText += string.Format(" - 用户：{0}", PublicInfo.Sys_User.UName);
            }
            if (PublicInfo.Sys_Comp != null && !string.IsNullOrEmpty(PublicInfo.Sys_Comp.NSRMC))
            {
                vText += string.Format(" 纳税人：{0}", PublicInfo.Sys_Comp.NSRMC);
            }
            return vText;
        }
    }
}
