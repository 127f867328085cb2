/*
 * Holds process-wide static state: a CCommon instance, a string field, and the handle from loading
 * rzutil.dll. The handle comes from hLib's static initializer, so the first read of any static
 * field here also runs LoadRzutil.
 */
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using System;
using Pelbevio.eTax.Common.Security;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class GlobalVariants
    {
        public static IntPtr LoadRzutil()
        {
            // Changes the process current directory to OnlineVerify\Encrypt under the application
            // folder, so the relative name rzutil.dll points there. The directory is not restored
            // afterwards.
            System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + "OnlineVerify\\Encrypt");
            bool exist = System.IO.File.Exists("rzutil.dll");
            IntPtr hlib = OV_ZZ_TaxEncode.LoadLibrary("rzutil.dll");
            return hlib;
        }
        public static string strpasword;
        /// <summary>
        ///  变量
        /// </summary>
        public static CCommon common = new CCommon();

        public static IntPtr hLib = GlobalVariants.LoadRzutil();
    }
}
