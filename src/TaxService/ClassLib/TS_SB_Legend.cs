/*
 * Groups form-number constants by report category in nested static classes, so a number is
 * referenced by name.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 报表的表号常量，按报表类别分组
    /// </summary>
    public static class TS_SB_Legend
    {
        /// <summary>
        /// 非会计制度企业财务报表
        /// </summary>
        public static class 非会计制度企业_CW
        {
            public const int BDH_99072 = 99072;
        }
    }
}
