/*
 * Logs in to a remote platform through a native library, then uploads a file, fetches the list of
 * files to download, or deletes a file on the server, and shows any failure to the user in a
 * message box. OperateDLL1 loads RZFilePro.dll into the shared static handle hLib. It resolves
 * each export it needs through Invoke, always calls login first and then runs the one operation
 * chosen by flag. Invoke only works after that load has set hLib. Download results arrive as one
 * text block that GetDownLoadList splits into file names.
 */
namespace Pelbevio.eTax.OnlineVerify.Forms
{
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.Model;
    public class OperateDLL
    {
        /// <summary>
        /// Signatures of the library's exports; each returns true on success and writes its error
        /// text into the StringBuilder argument.
        /// </summary>
        private delegate bool DLLRZLogin(int a, string user, string passward, StringBuilder error);

        private delegate bool DLLPutRZFiles(int h, string UserId, string strPss, string strFile, StringBuilder strError);

        private delegate bool DLLGetRNFiles(int a, string user, string passward, StringBuilder down, string b, StringBuilder error);

        private delegate bool DLLDelRZFiles(int h, string UserId, string StrPss, string strFiles, StringBuilder StrErrMsg);

        /// <summary>
        /// Shared by Invoke and every OperateDLL1 call; each call overwrites it with a fresh load.
        /// </summary>
        private static IntPtr hLib = IntPtr.Zero;

        /// <summary>
        /// Looks up the named export in the library held by hLib and wraps its address as a
        /// delegate of type t, which the caller casts back to that delegate type.
        /// </summary>
        private static Delegate Invoke(string APIName, Type t)
        {
            IntPtr api = OV_ZZ_TaxEncode.GetProcAddress(hLib, APIName);
            return Marshal.GetDelegateForFunctionPointer(api, t);
        }


        /// <summary>
        /// With flag 0 it uploads strFilePath, with 1 it fills lst with the server's file names,
        /// and with any other value it deletes the file named by strFilePath on the server. It
        /// returns false on any failure; exceptions are logged, not rethrown.
        /// </summary>
        public static bool OperateDLL1(string strFilePath, string strNSRSBH, string strPassWard, int flag, ref List<string> lst)
        {
            try
            {
                // The current directory is switched to the platform folder under the application
                // base so that the relative name RZFilePro.dll is looked up there.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + "OnlineVerify\\hljPlateForm");
                hLib = OV_ZZ_TaxEncode.LoadLibrary("RZFilePro.dll");
                DLLRZLogin Login = (DLLRZLogin)(Invoke("DLLRZLogin", typeof(DLLRZLogin)));
                bool bResult = false;
                // Buffer with room for 5000 characters that the native calls fill with error text;
                // login and the following operation share it.
                StringBuilder error = new StringBuilder(5000);
                string strMessage = string.Empty;
                bResult = Login(0, strNSRSBH, strPassWard, error);
                if (bResult == false)
                {
                    strMessage = string.Format("登陆失败！原因'{0}'", error.ToString());
                    MessageEx.ShowInfoMsg(strMessage);
                    error = null;
                    return false;
                }
                // The password is kept globally only after login succeeds.
                Pelbevio.eTax.OnlineVerify.ClassLib.GlobalVariants.strpasword = strPassWard;
                if (flag == 0) //上传
                {

                    DLLPutRZFiles PutRzFile = (DLLPutRZFiles)(Invoke("DLLPutRZFiles", typeof(DLLPutRZFiles)));
                    bResult = PutRzFile(0, strNSRSBH, strPassWard, strFilePath, error);
                    if (bResult == false)
                    {
                        strMessage = string.Format("上传失败！原因'{0}'", error.ToString());
                        MessageEx.ShowInfoMsg(strMessage);
                        error = null;
                        if (hLib != IntPtr.Zero)
                        {
                            OV_ZZ_TaxEncode.FreeLibrary(hLib);

                        }
                        return false;
                    }
                    else
                    {
                        if (hLib != IntPtr.Zero)
                        {
                            OV_ZZ_TaxEncode.FreeLibrary(hLib);

                        }
                        return true;
                    }
                }
                else if (flag == 1)   //下载
                {
                    DLLGetRNFiles GetRNFiles = (DLLGetRNFiles)(Invoke("DLLGetRNFiles", typeof(DLLGetRNFiles)));
                    StringBuilder down = new StringBuilder(5000);
                    try
                    {
                        // The fifth argument is passed as an empty string, and down receives the
                        // file list text.
                        bResult = GetRNFiles(0, strNSRSBH, strPassWard, down, "", error);
                        // The message is built before the result is checked and is shown only when
                        // bResult is false.
                        strMessage = string.Format("下载失败！原因'{0}'", error.ToString());
                    }
                    catch (Exception ex)
                    {
                        // A throwing call leaves bResult false, so the failure branch below also
                        // runs.
                        MessageEx.ShowInfoMsg(ex.Message);
                    }

                    if (bResult == false)
                    {
                        // An error containing 未找到 is reported as there being no files to download
                        // rather than as the raw error.
                        if (error.ToString().Contains("未找到"))
                            MessageEx.ShowInfoMsg("没有要下载的文件!");
                        else
                            MessageEx.ShowInfoMsg(strMessage);
                        down = null;
                        error = null;
                        if (hLib != IntPtr.Zero)
                        {
                            OV_ZZ_TaxEncode.FreeLibrary(hLib);

                        }
                        return false;
                    }
                    else
                    {
                        GetDownLoadList(down.ToString(), ref lst);
                        down = null;
                        if (hLib != IntPtr.Zero)
                        {
                            OV_ZZ_TaxEncode.FreeLibrary(hLib);
                        }
                        return true;
                    }

                }
                else//删除
                {
                    DLLDelRZFiles Del = (DLLDelRZFiles)(Invoke("DLLDelRZFiles", typeof(DLLDelRZFiles)));

                    // Only the part after the last backslash is sent; for example, "D:\rz\a.txt"
                    // gives "a.txt". With no backslash, LastIndexOf returns -1 and the whole
                    // string is kept.
                    string strFileName = strFilePath.Substring(strFilePath.LastIndexOf('\\') + 1);
                    bResult = Del(0, strNSRSBH, strPassWard, strFileName, error);
                    if (bResult == false)
                    {
                        strMessage = string.Format("删除服务器文件失败!原因'{0}'", error.ToString());
                        MessageEx.ShowInfoMsg(strMessage);
                        if (hLib != IntPtr.Zero)
                        {
                            OV_ZZ_TaxEncode.FreeLibrary(hLib);

                        }
                        return false;
                    }
                    else
                    {
                        if (hLib != IntPtr.Zero)
                        {
                            OV_ZZ_TaxEncode.FreeLibrary(hLib);

                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing library or export, ends here and yields false.
                Log.Error("黑龙江平台认证bug", ex);
                return false;
            }

        }
        /// <summary>
        /// 取出文件名列表
        /// </summary>
        /// <param name="str_down">取回的下载文件列表</param>
        public static void GetDownLoadList(string str_down, ref List<string> ar_recv)
        {
            string str_files = string.Empty;
            // Clearing first means ar_recv holds only this download's names.
            ar_recv.Clear();
            while (str_down != "")
            {
                // Each pass takes the text up to the next carriage return. For example, "a\rb"
                // gives "a" then "b", while "a\r" gives only "a" because the remainder becomes
                // empty and the loop stops.
                int iIndex = str_down.IndexOf('\r');//换行符用于区别 文件
                if (iIndex != -1)
                {
                    str_files = str_down.Substring(0, iIndex);
                }
                else
                {
                    // The last segment has no carriage return, so str_down is cleared; the
                    // Substring(0) below then keeps it empty and the loop ends.
                    str_files = str_down;
                    str_down = "";
                }
                ar_recv.Add(str_files);
                str_down = str_down.Substring(iIndex + 1);
            }
        }
    }
}
