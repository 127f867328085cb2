/*
 * Encrypts and decrypts strings with DES and passes the ciphertext around as hexadecimal text.
 * Encoding takes the UTF-8 bytes, encrypts them and writes each byte as two uppercase hex digits.
 * Decoding parses the hex pairs back into bytes, decrypts them and reads the result as UTF-8. The
 * plain methods use a key built into the code, and the WithKey methods take the key from the
 * caller, so text round-trips only when both sides use the same key. Each call builds its own
 * provider and streams, so calls share no state.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Pelbevio.eTax.Common.Security
{
    public static class DESService
    {
        public static string DESDeCode(string inToDecrypt)
        {
          string sourceKey = "CHANGEME";

            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            // Each pair of characters becomes one byte, so an odd-length string loses its last
            // character, and non-hex characters make Convert.ToInt32 throw FormatException.
            byte[] plaintext = new byte[inToDecrypt.Length / 2];
            for (int index = 0; index < (inToDecrypt.Length / 2); index++)
            {
                // Base-16 parse: "4A" gives 74. Upper and lower case both parse, so the uppercase
                // output of DESEnCode is accepted.
                int num2 = Convert.ToInt32(inToDecrypt.Substring(index * 2, 2), 0x10);
                plaintext[index] = (byte)num2;
            }
           
            // The key's ASCII bytes serve as both the key and the IV. DES needs exactly 8 bytes,
            // and the provider rejects any other length with an exception.
            provider.Key = Encoding.ASCII.GetBytes(sourceKey);
            provider.IV = Encoding.ASCII.GetBytes(sourceKey);
            MemoryStream stream = new MemoryStream();

            // In write mode the decryptor turns ciphertext written into stream2 into plaintext in
            // the MemoryStream.
            CryptoStream stream2 = new CryptoStream(stream, provider.CreateDecryptor(), CryptoStreamMode.Write);
            stream2.Write(plaintext, 0, plaintext.Length);
            // FlushFinalBlock processes the last block and strips the default PKCS7 padding. A
            // wrong key or cut-short input normally fails here with CryptographicException.
            stream2.FlushFinalBlock();
            StringBuilder builder = new StringBuilder();

            return Encoding.UTF8.GetString(stream.ToArray());          
        }

        public static string DESDeCodeWithKey(string inToDecrypt,string inKey)
        {
            // Surrounding whitespace is removed, so the remaining key text must be exactly 8
            // characters.
            string sourceKey = inKey.Trim();

            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            byte[] plaintext = new byte[inToDecrypt.Length / 2];
            for (int index = 0; index < (inToDecrypt.Length / 2); index++)
            {
                int num2 = Convert.ToInt32(inToDecrypt.Substring(index * 2, 2), 0x10);
                plaintext[index] = (byte)num2;
            }

            provider.Key = Encoding.ASCII.GetBytes(sourceKey);
            provider.IV = Encoding.ASCII.GetBytes(sourceKey);
            MemoryStream stream = new MemoryStream();

            CryptoStream stream2 = new CryptoStream(stream, provider.CreateDecryptor(), CryptoStreamMode.Write);
            stream2.Write(plaintext, 0, plaintext.Length);
            stream2.FlushFinalBlock();
            StringBuilder builder = new StringBuilder();

            return Encoding.UTF8.GetString(stream.ToArray());  
        }

        public static void DESDeCode(string inToDecrypt, string inOutFile)
        {
            // Opens the file with append set to false, so an existing file is overwritten. The
            // text is written in GB2312, so characters outside that code page may be replaced.
            StreamWriter outFile = new StreamWriter(inOutFile, false, System.Text.Encoding.GetEncoding("GB2312"));

            // If decryption throws here, the file has already been created and truncated, so it
            // stays empty.
            outFile.Write(DESDeCode(inToDecrypt));

            outFile.Close();
        }

        /// <summary>
        /// A 5-byte UTF-8 input pads to one 8-byte block and gives 16 hex characters. An input of
        /// exactly 8 bytes gains a whole padding block and gives 32.
        /// </summary>
        public static string DESEnCode(string strToEncrypt)
        {
             string sourceKey = "CHANGEME";

            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            //将字符串转换成字节数组                      
            
            byte[] plaintext = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(strToEncrypt);
            provider.Key = Encoding.ASCII.GetBytes(sourceKey);
            provider.IV = Encoding.ASCII.GetBytes(sourceKey);
            MemoryStream stream = new MemoryStream();

            CryptoStream stream2 = new CryptoStream(stream, provider.CreateEncryptor(), CryptoStreamMode.Write);
            //将数据流转换(写到内存流中）           
            stream2.Write(plaintext, 0, plaintext.Length);
            //将缓冲区写入内存受保护流
            stream2.FlushFinalBlock();
            StringBuilder builder = new StringBuilder();

            foreach (byte num in stream.ToArray())
            {
                // X2 writes two uppercase digits per byte, so 10 becomes "0A" and the output is
                // twice as long as the ciphertext.
                builder.AppendFormat("{0:X2}", num);
            }

            builder.ToString();

            return builder.ToString();
        }

             public static string DESEnCodeWithKey(string strToEncrypt,string inKey)
        {
             // Unlike DESDeCodeWithKey, the key is used untrimmed, so the caller must pass exactly
             // 8 characters.
             string sourceKey = inKey;

            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            //将字符串转换成字节数组                      
            
            byte[] plaintext = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(strToEncrypt);
            provider.Key = Encoding.ASCII.GetBytes(sourceKey);
            provider.IV = Encoding.ASCII.GetBytes(sourceKey);
            MemoryStream stream = new MemoryStream();

            CryptoStream stream2 = new CryptoStream(stream, provider.CreateEncryptor(), CryptoStreamMode.Write);
            //将数据流转换(写到内存流中）           
            stream2.Write(plaintext, 0, plaintext.Length);
            //将缓冲区写入内存受保护流
            stream2.FlushFinalBlock();
            StringBuilder builder = new StringBuilder();

            foreach (byte num in stream.ToArray())
            {
                builder.AppendFormat("{0:X2}", num);
            }

            builder.ToString();

            return builder.ToString();
        }

    }
}
