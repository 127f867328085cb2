/*
 * Gathers static native entry points for encryption work. These cover library load, unload and
 * lookup, the two dlldat transforms that read and write files named by absolute path, Base64
 * encoding of a file, and Windows INI file access. The library and transform members forward to
 * OnlineVerifyDevices.NativeLibrary or OnlineVerifyDevices.Dlldat. The INI functions and
 * f_b64_encode are direct P/Invoke declarations, with f_b64_encode marshalling its file names as
 * ANSI.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_ZZ_TaxEncode
    {
        #region --------------------kernel32.dll ----------------------

        /// <summary>
        /// The f_dat_ wrappers take an hLib handle and pass it through unchanged. LoadLibrary and
        /// FreeLibrary here obtain and release library handles.
        /// </summary>
        public static IntPtr LoadLibrary(string path) { return OnlineVerifyDevices.NativeLibrary.LoadLibrary(path); }
        public static bool FreeLibrary(IntPtr lib) { return OnlineVerifyDevices.NativeLibrary.FreeLibrary(lib); }
        public static IntPtr GetProcAddress(IntPtr hModule, string lpProcName) { return OnlineVerifyDevices.NativeLibrary.GetProcAddress(hModule, lpProcName); }
        /// <summary>
        /// Writes val under section and key in the INI file at filepath.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
        /// <summary>
        /// Copies at most size characters into retVal, uses def when the key is absent, and returns
        /// the number of characters copied. retVal therefore needs a capacity of at least size.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region -------------------dlldat.dll ----------------------------
        /// <summary>
        /// 税控盘返回的密钥解密
        /// </summary>
        /// <param name="hLib"> 算法的句柄</param>
        /// <param name="NSR">加密用的纳税人识别号</param>
        /// <param name="strSource">内容块文件的文件名，为二进制文件，请使用绝对路径</param>
        /// <param name="keyFile">密钥文件（二进制文件，请使用绝对路径，文件名最大长度为255，采用OEM编码）</param>
        /// <param name="strDest">加密后摘要文件的文件名，请使用绝对路径，为二进制文件，文件名最大长度为255</param>
        /// <returns>0-成功 1-输入参数或输入文件有错 2-生成摘要文件失败 3－动态链接库算法**初始化失败 4－缺少加密密钥 5－加密出错</returns>
        public static int f_dat_exp_jm(IntPtr hLib, string NSR, string strSource, string keyFile, string strDest) { return OnlineVerifyDevices.Dlldat.f_dat_exp_jm(hLib, NSR, strSource, keyFile, strDest); }

        /// <summary>
        /// SM4解密
        /// </summary>
        /// <param name="hLib"> 算法的句柄</param>
        /// <param name="NSR">加密用的纳税人识别号</param>
        /// <param name="strSource">要进行SM4算法解密请求的文件名，请使用绝对路径，为二进制文件</param>
        /// <param name="keyFile">加密使用的密钥文件名，请使用绝对路径</param>
        /// <param name="strDest">SM4算法解密后请求的结果写入文件名，请使用绝对路径，为二进制文件</param>
        /// <returns>0: 成功
        ///          1:参数错误 
        ///          3:动态链接库构件初始化错误
        ///          100："头部校验和出错，密文被修改或者税号不一致""
        ///          101 ：（一级加密内容）"分段校验和出错，密文被修改或者密钥无效""
        ///          102 ："内容校验和出错，密文被修改或者使用了无效的密钥或税号"
        ///          ! 0:  其他加密错误</returns>
        public static int f_dat_exp_jiem(IntPtr hLib, string NSR, string strSource, string keyFile, string strDest) { return OnlineVerifyDevices.Dlldat.f_dat_exp_jiem(hLib, NSR, strSource, keyFile, strDest); }

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="filename">原文件路径</param>
        /// <param name="destFileName">加密后base64字符串的写入文件名</param>
        /// <returns>编码后返回的长度，大于或者等于0表示成功，小于0表示编码失败</returns>
        [DllImport(@"OnlineVerify\Encrypt\dlldat.dll", EntryPoint = "f_b64_encode", CharSet = CharSet.Ansi)]
        public extern static int f_b64_encode(string filename, string destFileName);
        #endregion
    }
}
