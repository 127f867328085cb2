/*
 * Joins the inner XML of several files into one string, then packs strings as UTF-8 bytes,
 * GZip-compressed and Base64-encoded, while UnCompress undoes Base64, GZip and UTF-8 in reverse
 * order. Text from GetCompressStringFromPathList can be passed to UnCompress to recover the joined
 * XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO.Compression;

using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.Dalneren.ClassLib
{
    public static class SB_CompressStr
    {
         /// <summary>
        /// 输入报文文件路径列表，返回连接它们并经过压缩编码的大字符串
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static string GetCompressStringFromPathList(List<string> lst)
        {
            //返回连接后的大字符串前期也要用了，需要合并报文文件

            XmlDocument xmldoc1 = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the files are not
            // fetched during Load.
            xmldoc1.XmlResolver = null;
            XmlDocument xmldoc2 = new XmlDocument();


            string sTemp = string.Empty;

            foreach (string path in lst)
            {
                // Each Load replaces the previous content, so one document instance is reused per
                // path; an empty list leaves Compress an empty string.
                xmldoc1.Load(path);
                // Documents are appended with no separator between them.
                sTemp += xmldoc1.InnerXml;
            }

            return Compress(sTemp);
        }

        /// <summary>
        /// 段压缩方法
        /// </summary>
        /// <param name="value">需压缩的字符串</param>
        /// <returns>压缩后的</returns>
        public static string Compress(string value)
        {
            byte[] Bytes = Encoding.GetEncoding("utf-8").GetBytes(value);
            byte[] OutputBytes;
            using (var originalFileStream = new MemoryStream())
            {
                // The GZip stream must be disposed before ToArray so its final block and trailer
                // reach the memory stream; reading earlier yields truncated output.
                using (GZipStream compressionStream = new GZipStream(originalFileStream, CompressionMode.Compress))
                {
                    compressionStream.Write(Bytes, 0, Bytes.Length);
                    compressionStream.Flush();
                }
                OutputBytes = originalFileStream.ToArray();
            }
            return Convert.ToBase64String(OutputBytes);
        }

        /// <summary>
        /// 段压缩方法
        /// </summary>
        /// <param name="value">需解压缩的编码后的字符串</param>
        /// <returns>解压缩后的</returns>
        public static string UnCompress(string value)
        {
            // Input that is not valid Base64 throws here, before any decompression.
            byte[] Bytes = Convert.FromBase64String(value);
            byte[] OutputBytes;

            using (var outStream = new MemoryStream())
            {
                using (var inStream = new MemoryStream(Bytes))
                {
                    using (GZipStream Unziper = new GZipStream(inStream, CompressionMode.Decompress))
                    {
                        // Data that is not valid GZip fails while copying.
                        Unziper.CopyTo(outStream);
                        OutputBytes = outStream.ToArray();
                    }
                }
            }

            return Encoding.GetEncoding("utf-8").GetString(OutputBytes);

        }
    }
}
