/*
 * Provides numbers for a transaction code: a random number with a given digit count and the sum of
 * a string's character codes.
 */
using System;

namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 交易口令用的数字：随机数和字符串的字符码之和
    /// </summary>
    public static class NumericalPassword
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// 取inLength位的随机数
        /// </summary>
        public static int GetRandom(int inLength)
        {
            int min = (int)Math.Pow(10, inLength - 1);
            int max = (int)Math.Pow(10, inLength);
            lock (_random)
            {
                // Next excludes max, so GetRandom(4) returns 1000 to 9999; the lock serialises
                // access to the shared Random, which is not thread-safe.
                return _random.Next(min, max);
            }
        }

        /// <summary>
        /// 字符串各字符码之和
        /// </summary>
        public static int GetSum(string inValue)
        {
            int sum = 0;
            foreach (char c in inValue ?? string.Empty)
            {
                // Each char adds its UTF-16 code, so "AB" gives 65 + 66 = 131 and null gives 0.
                sum += c;
            }
            return sum;
        }
    }
}
