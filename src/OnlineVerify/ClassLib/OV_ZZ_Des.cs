/*
 * Encrypts a string with DES, using fixed ASCII key and IV constants, and returns the ciphertext
 * as Base64. The text is written through a StreamWriter into a CryptoStream over a MemoryStream.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_ZZ_Des
    {
        private const string strKey_64 = "CHANGEME"; // 'len must 8
        private const string strIV_64 = "CHANGEME";
        /// <summary> 
        /// 加密数据 
        /// </summary> 
        /// <param name="data">待加密字符串</param> 
        /// <returns></returns> 
        public static string Encode(string data)
        {
            Byte[] desKey = System.Text.Encoding.ASCII.GetBytes(strKey_64);
            Byte[] desIv = System.Text.Encoding.ASCII.GetBytes(strIV_64);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

            //'len must 64 or 128 
            int iKeylen = cryptoProvider.KeySize;

            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(desKey, desIv), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            // StreamWriter encodes the text as UTF-8. Its Flush must come before FlushFinalBlock,
            // which adds the padding block, or buffered characters would be left out.
            sw.Write(data);
            sw.Flush();
            cst.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be longer than the data, so only ms.Length bytes are encoded. With
            // PKCS7 padding, 5 input bytes give 8 cipher bytes (12 Base64 characters), and 8 input
            // bytes give 16 (24 characters).
            return (Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length));
        }
    }
}
