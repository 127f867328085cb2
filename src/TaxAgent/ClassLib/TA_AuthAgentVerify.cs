// Plain stand-in for the licence side that checks an agency authorization number (代理版授权号码).
// Nothing in the tree says how such a number is verified, so this stand-in always refuses:
// no number is ever accepted here and no agency licence can be added through it.
using System;

namespace Pelbevio.eTax.TaxAgent.ClassLib
{
    /// <summary>
    /// 代理版授权验证（许可方的替身：一律拒绝）
    /// </summary>
    public static class TA_AuthAgentVerify
    {
        /// <summary>
        /// 验证授权号码；返回false并给出原因。
        /// </summary>
        public static bool Verify(string inSQHM, out string outMessage)
        {
            outMessage = "授权验证失败：授权服务拒绝了授权号码“" + inSQHM + "”。\r\n请联系服务商开具授权。";
            return false;
        }
    }
}
