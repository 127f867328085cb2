/*
 * Filing-cycle codes, numbered 1 to 3 from monthly to annual.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 财务报表的申报周期（Sys_Comp.CW_YJNBZ）
    /// </summary>
    public enum enumCW_YJNBZ
    {
        月报 = 1,
        季报 = 2,
        年报 = 3
    }
}
