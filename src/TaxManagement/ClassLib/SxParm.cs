/*
 * Holds settings for tax-matter transactions as mutable static strings, all starting empty, and
 * builds transaction serial numbers. Any code can read or overwrite the fields, so every reader
 * sees whatever value was last assigned.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 涉税事项交易参数
    /// </summary>
    public static class SxParm
    {
        /// <summary>纳税人识别号</summary>
        public static string SH = string.Empty;
        /// <summary>纳税人名称</summary>
        public static string Nsrmc = string.Empty;
        /// <summary>登记序号</summary>
        public static string DJXH = string.Empty;
        /// <summary>国地税类型</summary>
        public static string flow = string.Empty;
        /// <summary>录入人代码</summary>
        public static string Entry_Clerk = string.Empty;
        /// <summary>应用ID</summary>
        public static string ApplicationId = string.Empty;
        /// <summary>附件文件编号</summary>
        public static string wjbh = string.Empty;
        /// <summary>附件文件明细信息</summary>
        public static string wjmx = string.Empty;
        /// <summary>FTP服务器</summary>
        public static string Ftphostname = string.Empty;
        /// <summary>FTP目录</summary>
        public static string Ftptarget = string.Empty;
        /// <summary>FTP用户</summary>
        public static string Ftpuser = string.Empty;
        /// <summary>FTP密码</summary>
        public static string Ftppwd = string.Empty;

        /// <summary>
        /// One shared generator is used because separate Random instances created close together
        /// can receive the same time-based seed and repeat values.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// 交易流水号：服务代码 + 时间 + 随机数；不给服务代码时只由时间和随机数组成
        /// </summary>
        public static string GetTranSeq(string inServiceCode = "")
        {
            lock (_random)
            {
                // The lock serializes calls because Random is not thread-safe. Next(1000, 9999)
                // returns 1000 to 9998, so the suffix always has four digits. The result is the
                // service code, then the 17-digit yyyyMMddHHmmssfff timestamp, then those four
                // digits; with no code it is 21 characters long.
                return inServiceCode + DateTime.Now.ToString("yyyyMMddHHmmssfff") + _random.Next(1000, 9999).ToString();
            }
        }
    }
}
