/*
 * Answers permission checks by testing the signed-in user's URight bits; with no user signed in,
 * every check fails.
 */
using System;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 权限判断：当前登录用户的URight按位包含所查权限即为有权限（管理员登录时为long.MaxValue，拥有全部权限）。
    /// </summary>
    public static class URightOp
    {
        /// <summary>
        /// 当前用户是否拥有该权限
        /// </summary>
        public static bool IsHaveRight(EnumURight right)
        {
            if (PublicInfo.Sys_User == null) return false;
            // All bits of the right must be set: for right 6 and URight 4, 4 & 6 is 4, which is
            // not 6, so the result is false.
            return (PublicInfo.Sys_User.URight & (long)right) == (long)right;
        }
    }
}
