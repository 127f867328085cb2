/*
 * Produces MD5 digests as 32-character lowercase hex strings, either from a string's UTF-8 bytes
 * or from a file's contents read as a stream.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Pelbevio.eTax.Common.Security
{
	/// <summary>
	/// 该类放置了从字符串或文件产生 MD5 代码的静态方法
	/// </summary>
	public class MD5Service
	{

        /// <summary>
        /// The same text always gives the same result, and a null argument makes
        /// Encoding.UTF8.GetBytes throw.
        /// </summary>
        public static string GetMD5FromString(string inString)
        {
            MD5 md5 = MD5.Create();

			Byte[] encoding = Encoding.UTF8.GetBytes(inString);
			//产生MD5加密码
			Byte[] result = md5.ComputeHash(encoding); 
			md5.Clear();//释放资源
                  
			StringBuilder strBuilder = new StringBuilder();
			//将每个字节转换成两个16进制字符并将其字符放到一个指定的字符串中
			foreach(byte result1 in result)
			{
				// x2 gives two lowercase digits per byte, unlike the uppercase hex from
				// DESService.
				strBuilder.Append(result1.ToString("x2"));
			}
			//返回md5加密后的字符串
			return strBuilder.ToString();
		}

        /// <summary>
        /// Only code in this class can call this private method. The using blocks close the file
        /// and dispose the hasher even if reading throws.
        /// </summary>
        private static string GetMD5FromFile(string inPath)
        {
            StringBuilder stringBuilder  = new StringBuilder();
            using (FileStream fileStream = File.OpenRead(inPath))
            {
                using (MD5 md5 = MD5.Create())
                {
                    Byte[] result = md5.ComputeHash(fileStream);
                    md5.Clear();
                    foreach (byte result1 in result)
                    {
                        stringBuilder.Append(result1.ToString("x2"));
                    }
                    return stringBuilder.ToString();
                }
            }
        }
	}
}
