// Stand-in for the native encryptor that seals a declaration package (f_encrypt: source file -> sealed file, true on
// success). The package is sealed with the project's own DES (Common.Security.DESService) over the file's Base64 text;
// DESService.DESDeCode gives the Base64 text back. No caller in the tree reads the sealed file yet
// (TS_SB_Declare.ZipAndEncrypt is its only user); if a stand-in for the native DLL is added under stubs/, forward to it.
using System;
using System.IO;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class TS_SB_Encryption
    {
        public static bool f_encrypt(string inFile, string outFile)
        {
            try
            {
                string content = Convert.ToBase64String(File.ReadAllBytes(inFile));
                File.WriteAllText(outFile, DESService.DESEnCode(content));
                return true;
            }
            catch (Exception e)
            {
                Log.Error("加密申报包", e);
                return false;
            }
        }
    }
}
