// Stand-in for the vendor's dlldat.dll (OnlineVerify\Encrypt), whose two file functions seal the
// authentication packages for the authentication server and open what it sends back:
//   f_dat_exp_jm   (hLib, NSR, content file, key file, sealed file)   seals the content file;
//   f_dat_exp_jiem (hLib, NSR, content file, key file, sealed file)   opens the sealed file into the
//                  content file (the order the callers frmOV_ZZ_Receive and frmOV_ZZ_NetSearch pass).
// The vendor's algorithm (SM4 under the taxpayer's key file and number) is not available here. This
// stand-in seals with AES-256-CBC under SHA-256 of the taxpayer number and the key file's text
// (trimmed); the sealed file is a random IV, then the cipher text of SHA-256(content) + content.
// The stand-in server (stubs/TaxBureau/OnlineVerify.cs) seals and opens the same way with the key its
// data file holds for the taxpayer. Return codes are those the callers' declarations list:
// 0 success, 1 a parameter or input file is wrong, 3 the algorithm handle is not rzutil's,
// 4 no key file, 102 the content check fails (the text was changed, or another key or number).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace OnlineVerifyDevices
{
    public static class Dlldat
    {
        public static int f_dat_exp_jm(IntPtr hLib, string NSR, string contentFile, string keyFile, string sealedFile)
        {
            int check = Check(hLib, NSR, contentFile, keyFile);
            if (check != 0)
            {
                return check;
            }
            try
            {
                byte[] content = File.ReadAllBytes(LocalPath(contentFile));
                File.WriteAllBytes(LocalPath(sealedFile), Seal(NSR, File.ReadAllText(LocalPath(keyFile)), content));
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public static int f_dat_exp_jiem(IntPtr hLib, string NSR, string contentFile, string keyFile, string sealedFile)
        {
            int check = Check(hLib, NSR, sealedFile, keyFile);
            if (check != 0)
            {
                return check;
            }
            byte[] content = Open(NSR, File.ReadAllText(LocalPath(keyFile)), File.ReadAllBytes(LocalPath(sealedFile)));
            if (content == null)
            {
                return 102;
            }
            File.WriteAllBytes(LocalPath(contentFile), content);
            return 0;
        }

        private static int Check(IntPtr hLib, string nsr, string inputFile, string keyFile)
        {
            if (hLib != NativeLibrary.Rzutil)
            {
                return 3;
            }
            if (string.IsNullOrEmpty(nsr) || string.IsNullOrEmpty(inputFile) || !File.Exists(LocalPath(inputFile)))
            {
                return 1;
            }
            return string.IsNullOrEmpty(keyFile) || !File.Exists(LocalPath(keyFile)) ? 4 : 0;
        }

        private static byte[] Seal(string nsr, string key, byte[] content)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = KeyOf(nsr, key);
                aes.GenerateIV();
                byte[] plain = sha.ComputeHash(content).Concat(content).ToArray();
                using (ICryptoTransform t = aes.CreateEncryptor())
                {
                    return aes.IV.Concat(t.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                }
            }
        }

        /// <summary>The content of a sealed file, or null when it does not open under this number and key.</summary>
        private static byte[] Open(string nsr, string key, byte[] sealedBytes)
        {
            if (sealedBytes.Length < 32 || sealedBytes.Length % 16 != 0)
            {
                return null;
            }
            try
            {
                using (Aes aes = Aes.Create())
                using (SHA256 sha = SHA256.Create())
                {
                    aes.Key = KeyOf(nsr, key);
                    aes.IV = sealedBytes.Take(16).ToArray();
                    byte[] plain;
                    using (ICryptoTransform t = aes.CreateDecryptor())
                    {
                        plain = t.TransformFinalBlock(sealedBytes, 16, sealedBytes.Length - 16);
                    }
                    if (plain.Length < 32)
                    {
                        return null;
                    }
                    byte[] content = plain.Skip(32).ToArray();
                    return sha.ComputeHash(content).SequenceEqual(plain.Take(32)) ? content : null;
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private static byte[] KeyOf(string nsr, string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(nsr.Trim() + "\n" + key.Trim()));
            }
        }

        /// <summary>The caller's Windows-style path as a path of this system.</summary>
        private static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', '/');
        }
    }
}
