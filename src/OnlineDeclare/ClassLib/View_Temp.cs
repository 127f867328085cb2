/*
 * Holds two static values shared by the whole process: an object slot and a bool flag. There is no
 * locking, so any reader gets whatever was assigned last.
 */
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class View_Temp
    {
        private static object mObj_ODBT;
        /// <summary>
        /// 用来存储View_Temp的对象，所有申报表都用这个临时对象
        /// </summary>
        public static object Temp_ODBT
        {
            get { return mObj_ODBT; }
            set { mObj_ODBT = value; }
        }
        private static bool mIsShowSafeVerify;
        public static bool IsShowSafeVerify
        {
            get { return mIsShowSafeVerify; }
            set { mIsShowSafeVerify = value; }
        }
    }
}
