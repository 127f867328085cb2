/*
 * Loads the native scanner library scanreco.dll and calls its exports through delegates bound at
 * run time. LoadScanZZ must run first: it switches the process current directory to the library
 * folder, loads the library and stores the handle in the static hLib that every other call uses.
 * Each wrapper then looks up its export by name through Invoke, turns the address into the
 * matching private delegate type and calls it. FpScannerInitializeSelf has to succeed before pages
 * are scanned with FpScanNewPageSelf, and FpScannerTerminateSelf ends the session.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 增值税扫描上传数据base类
    /// </summary>
    public class OV_ZZ_ScanInterface
    {

        #region 公共属性的定义
        /// <summary>
        /// Handle of the loaded library, shared by all static calls; it stays zero until LoadScanZZ
        /// or the HLib setter sets it.
        /// </summary>
        private static System.IntPtr hLib = new System.IntPtr(0); // 动态连接库
        public static System.IntPtr HLib
        {
            set { hLib = value; }
            get { return hLib; }
        }
        /// <summary>
        /// Passed to FpGetVersion together with the fixed company code; it is zero unless some
        /// caller assigns it.
        /// </summary>
        public static int intScannerType_Lnsoft;//扫描仪厂商ID
        public const int cstCompanyCode_Lnsoft = 99383867;  //扫描仪厂商ID

        #endregion
        #region 增值税扫描仪SDK接口 COM 动态链接库相关函数
        /// <summary>
        /// 加载扫描的函数库“scanreco.dll”动态库函数,返回该类库的句柄
        /// </summary>
        /// <returns></returns>
        public static System.IntPtr LoadScanZZ()
        {
            //设置动态链接库的地址
            System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + "OnlineVerify\\3rdPart");
            // The current directory was just pointed at the OnlineVerify\3rdPart folder so that
            // the bare file name resolves there; the change is process-wide and remains after this
            // call.
            hLib = OV_ZZ_TaxEncode.LoadLibrary(@"scanreco.dll");
            return hLib;
        }

        /// <summary>
        /// 设置增值税扫描库函数 , 这是一个委托函数,动态创建类库 FpScannerTerminate 功能如下
        /// 返回值等于0表示成功，其它则有错误。
        /// </summary>
        /// <returns></returns>
        public static int FpScannerTerminateSelf()
        {
            FpScannerTerminate d = (FpScannerTerminate)Invoke("FpScannerTerminate", typeof(FpScannerTerminate));
            // Argument 0 is passed as wAction; a return of 0 means success.
            return d(0);
        }

        /// <summary>
        /// 委托函数 FpGetVersion 功能如下
        /// 读取dll版本号
        /// </summary>
        /// <returns></returns>
        public static int FpGetVersionSelf()
        {
            FpGetVersion d = (FpGetVersion)OV_ZZ_ScanInterface.Invoke("FpGetVersion", typeof(FpGetVersion));
            // The version query passes the fixed company code and intScannerType_Lnsoft.
            return d(cstCompanyCode_Lnsoft, intScannerType_Lnsoft);
        }

        /// <summary>
        /// 设置增值税扫描库函数 , 这是一个委托函数,动态创建类库
        /// 调用 FpScanLine、FpScanNewPage、FpDraw函数之前应该先调用此函数，返回值等于0表示初始化成功，其它则有错误。
        /// </summary>
        /// <returns></returns>
        public static int FpScannerInitializeSelf()
        {
            FpScannerInitialize d = (FpScannerInitialize)OV_ZZ_ScanInterface.Invoke("FpScannerInitialize", typeof(FpScannerInitialize));
            return d();
        }
        /// <summary>
        /// 委托函数 FpScanNewPage 功能如下
        /// 扫描仪扫描一张传真纸,包含执行过接口函数FpScannerInitialize后对扫描仪的所有扫描的接口调用, 
        /// 但是扫描出的数据内存由FpScanNewPagem管理，lpFpBuffer只是用来获取数据
        /// </summary>
        /// <param name="lpFpBuffer">发票内容缓冲区指针(内存管理由其它类负责的操作方法)</param>
        /// <param name="lpExBuffer">用于存放echarindex[32]的字符的结构指针</param>
        /// <param name="isBarCode">是否扫描到条码数据,输出变量:返回1表示扫描到条码数据</param>
        /// <param name="Multistream">输出变量:表示是否为多张,返回1为多张 机动车为0ls</param>
        /// <returns></returns>
        public static int FpScanNewPageSelf(ref tagINVOICEDATA lpFpBuffer, ref tagINVOICEEXTDATA lpExBuffer, out int isBarCode, int Multistream)
        {
            FpScanNewPage d = (FpScanNewPage)OV_ZZ_ScanInterface.Invoke("FpScanNewPage", typeof(FpScanNewPage));
            // The buffers are passed by reference so the library fills the caller's structures;
            // isBarCode comes back as 1 when barcode data was read.
            return d(ref lpFpBuffer, ref lpExBuffer, out isBarCode, Multistream);
        }

        /// <summary>
        /// 类库中设置函数的委托函数
        /// </summary>
        /// <param name="APIName"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private static System.Delegate Invoke(string APIName, System.Type t)
        {
            // The address is looked up again on every call; nothing is cached.
            System.IntPtr api = OV_ZZ_TaxEncode.GetProcAddress(OV_ZZ_ScanInterface.hLib, APIName);
            // The delegate type must match the native signature exactly, and a zero address from a
            // failed lookup makes GetDelegateForFunctionPointer throw.
            return (System.Delegate)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(api, t);
        }

        /// <summary>
        /// 委托函数 FpGetVersion
        /// </summary>
        private delegate int FpGetVersion(int nCompanyCode, int nScannerType);

        /// <summary>
        /// 委托函数 FpScanNewPage
        /// </summary>
        private delegate int FpScanNewPage(ref tagINVOICEDATA lpFpBuffer, ref tagINVOICEEXTDATA lpFpEBuffer, out int isBarCode, int Multistream);

        /// <summary>
        /// 委托函数 FpScannerInitialize
        /// </summary>
        private delegate int FpScannerInitialize();

        /// <summary>
        /// 委托函数 FpScannerTerminate
        /// </summary>
        private delegate int FpScannerTerminate(int wAction);
        #endregion

    }
}
