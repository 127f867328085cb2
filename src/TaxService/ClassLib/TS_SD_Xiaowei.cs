/*
 * Supplies small-profit enterprise tax rates; both methods ignore inSQ and return the same fixed
 * 0.15.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class TS_SD_Xiaowei
    {
        /// <summary>
        /// 小型微利企业优惠利率
        /// </summary>
        public static decimal Get2030YouHuiLv(string inSQ)
        {
            return 0.15M;
        }
        /// <summary>
        /// 小型微利企业减半利率
        /// </summary>
        public static decimal Get2030JianBanLv(string inSQ)
        {
            return 0.15M;
        }
             
    }
}
