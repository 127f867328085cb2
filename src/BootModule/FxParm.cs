/*
 * Holds login and session values in public static fields that other code reads and overwrites, and
 * builds request identifiers from them each time a property is read. NewRandomXh refreshes the
 * eight-digit RandomXh, and both TranSeq and TempSeq embed that value. Call NewRandomXh before
 * reading them to get a fresh code; until it is called they carry "00000000". Nothing is cached:
 * each property read reformats the current field values and the local clock.
 */
using System;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Windows.Forms;

namespace Pelbevio.eTax.BootModule
{
    public class FxParm
    {
        /// <summary>
        /// 主程序名称
        /// </summary>
        public static System.String SwjgMC = "";

        public static System.String SbCgXh = "";

        /// <summary>
        /// 税局地址
        /// </summary>
        public static System.String Url = "";

        /// <summary>
        /// 识别号
        /// </summary>
        public static System.String SH = "";

        /// <summary>
        /// serviceid
        /// </summary>
        public static System.String ServiceId = "";

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public static System.String Nsrmc = "纳税人名称";

        /// <summary>
        /// 口令密文
        /// </summary>
        public static string Pwd = "<PASSWORD>";

        /// <summary>
        ///sessionid
        /// </summary>
        public static System.String SessionId = System.Guid.NewGuid().ToString("N").ToUpper();

        /// <summary>
        /// 登记序号
        /// </summary>
        public static string DJXH = string.Empty;
        
        /// <summary>
        /// 税务机关代码
        /// </summary>
        public static string SwjgDM = "00000";

        /// <summary>
        /// 客户端标识
        /// </summary>
        public static string ClientNo = "<CLIENT_NO>";

        /// <summary>
        /// 17位流水号中满足加密的那8位交易码
        /// </summary>
        public static string RandomXh = "00000000";

        /// <summary>
        /// 纳税人登录方式
        /// </summary>
        public static string LoginBz = "1";

        /// <summary>
        /// 登录时sbsc界面Usbkey返回的XML报文
        /// </summary>
        public static string UsbKeyXml = "0";

        /// <summary>
        /// uims在线登录的phpsession
        /// </summary>
        public static string ApplicationId = "";

        public static string LrrDM = "";    //录入人代码
        public static string ZZSLBDM = "";  //增值税类别代码
        public static string smyz = "";     //纳税人实名验证
        public static string swjgks = "";   //主管税务机关名称

        #region 方法

        /// <summary>
        /// 生成随机数XH
        /// </summary>
        public static void NewRandomXh()
        {
            // NextDouble is in [0, 1), so the product stays below 100000000 and the truncated int
            // has at most eight digits; e.g. 0.0123456789 gives 1234567.89, then 1234567, padded
            // to "01234567".
            double qqq = new Random().NextDouble() * 100000000;
            RandomXh = ((int)qqq).ToString().PadLeft(8, '0');

        }

        #endregion

        #region 属性

        /// <summary>
        /// 交易流水号
        /// </summary>
        public static string TranSeq
        {
            get
            {
                // Concatenates the literal prefix, ClientNo, the first five characters of SwjgDM,
                // the local date as yyyyMMdd and RandomXh; SwjgDM needs at least five characters
                // or Substring throws ArgumentOutOfRangeException, which the default "00000"
                // meets.
                return string.Format("gdrj{0}{1}{2}{3}", FxParm.ClientNo, FxParm.SwjgDM.Substring(0, 5), DateTime.Now.ToString("yyyyMMdd"), FxParm.RandomXh);
            }
        }

        /// <summary>
        /// 请求时间
        /// </summary>
        public static string TranReqDate
        {
            get
            {
                return DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// 临时序号
        /// </summary>
        public static string TempSeq
        {
            get
            {
                // Joins SH, the local time as yyyyMMdd-HHmmss, the millisecond padded to four
                // digits and RandomXh; e.g. millisecond 7 with RandomXh "01234567" ends the value
                // in "-0007-01234567".
                return string.Format("{0}_{1}-{2}-{3}", FxParm.SH, DateTime.Now.ToString("yyyyMMdd-HHmmss"), DateTime.Now.Millisecond.ToString("D4"), FxParm.RandomXh);
            }
        }
        #endregion
    }
}
