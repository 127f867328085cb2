/*
 * Exposes three compression helpers in this namespace by passing each call unchanged to the
 * Dalneren SB_CompressStr class. All behaviour, including what happens on null or malformed input,
 * comes from that class.
 */
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 报文压缩编码(UTF-8 → gzip → base64)，与Dalneren.ClassLib.SB_CompressStr同一实现
    /// </summary>
    public static class SB_CompressStr
    {
        /// <summary>
        /// 输入报文文件路径列表，返回连接它们并经过压缩编码的大字符串
        /// </summary>
        public static string GetCompressStringFromPathList(List<string> lst)
        {
            // The result and any exception come straight from the Dalneren method; nothing is
            // added or caught here.
            return Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr.GetCompressStringFromPathList(lst);
        }

        /// <summary>
        /// 压缩编码
        /// </summary>
        public static string Compress(string value)
        {
            return Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr.Compress(value);
        }

        /// <summary>
        /// 解码解压缩
        /// </summary>
        public static string UnCompress(string value)
        {
            // Inverse of Compress; errors on bad input surface from the delegated method.
            return Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr.UnCompress(value);
        }
    }
}
