/*
 * Releases up to three native library handles held in static fields, calling FreeLibrary on each
 * nonzero one and reporting whether all three succeeded.
 */
using System;
using Pelbevio.eTax.OnlineVerify.ClassLib;

namespace  Pelbevio.eTax.OnlineVerify.Forms
{
    public class OV_ZZ_DisposeDLL
    {

        #region 释放dll-DisposeDLL()
        /// <summary>
        /// 释放dll
        /// </summary>
        /// <returns></returns>
        public static bool DisposeDLL()
        {

            //不闭合dll会导致在关闭窗体后报Dispose operation failed错误.
            bool mm = false;
            bool xx = false;
            bool yy= false;
            // The two scan-interface handles are freed only inside this branch, so a zero main
            // handle leaves all three unfreed.
            if (GlobalVariants.hLib != IntPtr.Zero)
            {
                mm = OV_ZZ_TaxEncode.FreeLibrary(GlobalVariants.hLib);
                if (OV_ZZ_ScanInterface.HLib != IntPtr.Zero)
                {
                    xx = OV_ZZ_TaxEncode.FreeLibrary(OV_ZZ_ScanInterface.HLib);
                }

                if (OV_YS_ScanInterface.HLib != IntPtr.Zero)
                {
                    yy = OV_ZZ_TaxEncode.FreeLibrary(OV_YS_ScanInterface.HLib);
                }
                
            }
            // All three flags must be true; a zero scan handle leaves its flag false, giving
            // false.
            if (mm && xx != false && yy!=false)
                return true;
            else
                return false;
        }
        #endregion

    }
}
