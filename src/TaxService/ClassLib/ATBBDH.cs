/*
 * Three table numbers, each valued as the digits in its member name.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 表号（名字所带的号码）
    /// </summary>
    public enum ATBBDH
    {
        SB_CJS_20901001 = 20901001,
        SB_XQY_22001001 = 22001001,
        SB_XQY_22001002 = 22001002
    }
}
