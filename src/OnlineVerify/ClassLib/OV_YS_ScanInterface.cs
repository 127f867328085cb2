/*
 * Loads a scanner recognition DLL and exposes four of its exports as static methods. LoadScanYS
 * stores the library handle in shared static state. Every wrapper then looks up its export by name
 * through Invoke on each call and runs it. LoadScanYS, or a set of HLib, must therefore come
 * before any wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Pelbevio.eTax.Common.Utility;
using System.IO;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_YS_ScanInterface
    {
        /// <summary>
        /// Shared by every wrapper; stays zero until LoadScanYS or the HLib setter assigns it.
        /// </summary>
        private static IntPtr hLib = IntPtr.Zero;
        public static IntPtr HLib
        {
            get { return OV_YS_ScanInterface.hLib; }
            set { OV_YS_ScanInterface.hLib = value; }
        }
        public const int cstCompanyCode_Melretra = 99383867;
        public static int intScannerType_Melretra;

        //取得动态链接库函数的地址
        private static System.Delegate Invoke(string APIName, Type t)
        {
            // A zero address from GetProcAddress makes GetDelegateForFunctionPointer throw. The
            // delegate type t must match the export's native signature.
            IntPtr api = OV_ZZ_TaxEncode.GetProcAddress(hLib, APIName);
            return (Marshal.GetDelegateForFunctionPointer(api, t));
        }

        public static IntPtr LoadScanYS()
        {
            // Points the process-wide working directory at the scanner folder under the
            // application base and does not restore it. The DLL is then loaded by bare file name.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + "OnlineVerify\\3rdPart_YS");
            hLib = OV_ZZ_TaxEncode.LoadLibrary("scanrecoYS.dll");
            return hLib;
        }

        #region 扫描函数集
        #region 取得版本信息
        private delegate int FpGetVersion(int nCompanyCode, int nScannerCode);

        /// <summary>
        /// 取得版本信息的函数
        /// </summary>
        /// <returns>版本号</returns>
        public static int FpGetVersion_YS()
        {
            FpGetVersion FpVersion = (FpGetVersion)Invoke("FpGetVersion", typeof(FpGetVersion));
            // Passes the fixed company code and the static scanner type, which is 0 unless
            // something sets it.
            return FpVersion(cstCompanyCode_Melretra, intScannerType_Melretra);
        }
        #endregion
        #region 连接扫描仪
        //扫描仪初始函数
        private delegate int FpScannerInitialize();
        /// <summary>
        /// 连接扫描仪
        /// </summary>
        /// <returns></returns>
        public static int FpScannerInitialize_YS()
        {
            FpScannerInitialize FpScannerInit = (FpScannerInitialize)Invoke("FpScannerInitialize", typeof(FpScannerInitialize));
            return FpScannerInit();
        }

        //扫描仪进入待机
        private delegate int FpScannerTerminate(int wAction);
        /// <summary>
        /// 扫描仪进入待机
        /// </summary>
        /// <returns></returns>
        public static int FpScannerTerminate_YS()
        {
            FpScannerTerminate FpScannerTerminate_YS = (FpScannerTerminate)Invoke("FpScannerTerminate", typeof(FpScannerTerminate));
            // Always passes 0 as wAction.
            return FpScannerTerminate_YS(0);
        }
        #endregion
        #region 识别发票信息
        private delegate int FpGetNewPage(ref tagYSINVOICEDATA lpFpBuffer);
        /// <summary>
        /// 识别发票信息
        /// </summary>
        /// <returns></returns>
        public static int FpGetNewPage_YS(ref tagYSINVOICEDATA buffer)
        {
            FpGetNewPage FpGetNewInvoice = (FpGetNewPage)Invoke("FpGetNewPage", typeof(FpGetNewPage));
            // The native side fills buffer in place through the ref argument. Its int result is
            // passed back unchanged.
            return FpGetNewInvoice(ref buffer);
        }
        #endregion
        #endregion
    }
}
