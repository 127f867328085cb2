/*
 * Gives one form number an enum name whose value is the number itself.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 印花税的表号（名字所带的号码）
    /// </summary>
    public enum TS_YHS_BB
    {
        表_YHS21101001 = 21101001
    }
}
