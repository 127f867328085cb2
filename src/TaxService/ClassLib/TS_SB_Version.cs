/*
 * Builds a version label from PublicInfo.AssemblyVersion by removing its last dot.
 */
using System;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.ClassLib
{
     public class TS_SB_Version   //申报版本名称
    {
         public static string GetVersion()
         {
             string ver = PublicInfo.AssemblyVersion;
             string firebase = ver.Substring(0, ver.IndexOf('.'));
             string firenew = ver.Substring(ver.IndexOf('.'), ver.LastIndexOf('.') - ver.IndexOf('.'));
             string lastnew = ver.Substring(ver.LastIndexOf('.') + 1);

             int major = Convert.ToInt32(firebase);

             string v = (major).ToString() + firenew + lastnew;
             return v;
         }
    }
}
