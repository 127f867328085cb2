/*
 * Members reuse EnumTS_SB_SBZT values, so Declared is 1 and Finished is 3.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报状态（TS_SB_Declare.GetDeclareState：申报信息的SBBZ，1 已申报，3 处理中；其后不可再改），与EnumTS_SB_SBZT同值
    /// </summary>
    public enum EnumTS_SBZT
    {
        Declared = EnumTS_SB_SBZT.已申报,
        Finished = EnumTS_SB_SBZT.已申报且已确认
    }
}
