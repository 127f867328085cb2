/*
 * Three table codes, each valued as the digits in its member name.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 表代码（表号）
    /// </summary>
    public enum EnumTS_SB_BDDM
    {
        C_TYSB_20002001 = 20002001,
        BDDM_21901001 = 21901001,
        BDDM_22001002 = 22001002
    }
}
