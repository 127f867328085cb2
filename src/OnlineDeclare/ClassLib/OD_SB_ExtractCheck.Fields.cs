/*
 * Holds static state for OD_SB_ExtractCheck: an integer starting at zero, a decimal starting at
 * 0.9, and groups of string fields starting empty, all shared by every instance of the class.
 */
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using NPOI.XSSF.UserModel;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.Dalneren.ClassLib;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public partial class OD_SB_ExtractCheck
    {
        /// <summary>
        /// Being static, any value assigned here lasts for the life of the AppDomain and is seen by
        /// every instance and every thread that uses the class.
        /// </summary>
        static int szdmnow = 0;
        /// <summary>
        /// The m suffix makes 0.9 an exact decimal literal rather than a binary double.
        /// </summary>
        static decimal JDValue = 0.9m;

        /// <summary>
        /// These strings start as empty strings rather than null, so reading one before it is
        /// assigned returns "".
        /// </summary>
        static string jqdcwjbYyc = "";
        static string jqdcwjbQnyc = "";
        static string jqdcwjbQnsj = "";

        static string ssxxbBennian = "";
        static string ssxxbShangnian = "";

        static string cwxxbBennianYLJ = "";
        static string cwxxbShangnianYLJ = "";

        static string cwxxbBennian = "";
        static string cwxxbShangnian = "";

        static string ssxxb2018Bennian = "";
        static string ssxxb2018Shangnian = "";

        static string ssxxbBennian2019 = "";
        static string ssxxbShangnian2019 = "";

        static string cwxxbBennianYLJ2019 = "";
        static string cwxxbShangnianYLJ2019 = "";

        static string cwxxbBennian2019 = "";
        static string cwxxbShangnian2019 = "";

        static string cwxxbBennianNC2019 = "";
        static string cwxxbShangnianNC2019 = "";

        static string cwxxbBennianQM2019 = "";
        static string cwxxbShangnianQM2019 = "";

        static string jqdcwjbYyc2019 = "";
        static string jqdcwjbSjwc2019 = "";
        static string jqdcwjbQnyc2019 = "";
        static string jqdcwjbQnsj2019 = "";
    }
}
