/*
 * Shared static transaction state: the current sequence number and the period bounds, plus a
 * generator that refreshes the sequence.
 */
using System;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 地税服务交易参数
    /// </summary>
    public static class DsParm
    {
        /// <summary>当前交易流水号(GetTranSeq生成)</summary>
        public static string tranSeq = string.Empty;
        /// <summary>所属期起</summary>
        public static string sqq = string.Empty;
        /// <summary>所属期止</summary>
        public static string sqz = string.Empty;

        private static readonly Random _random = new Random();

        /// <summary>
        /// 生成交易流水号：业务代码 + 时间 + 随机数，同时记入tranSeq
        /// </summary>
        public static string GetTranSeq(string inCode)
        {
            lock (_random)
            {
                // The result is the code, a 17-digit millisecond timestamp, then four random
                // digits from 1000 to 9998, because Next excludes its upper bound.
                tranSeq = inCode + DateTime.Now.ToString("yyyyMMddHHmmssfff") + _random.Next(1000, 9999).ToString();
            }
            return tranSeq;
        }
    }
}
