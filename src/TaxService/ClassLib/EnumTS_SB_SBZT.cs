namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报状态（TS_SB_Declare.GetDeclareState：申报信息的SBBZ，1 已申报，3 处理中；其后不可再改）
    /// </summary>
    public enum EnumTS_SB_SBZT
    {
        已申报 = 1,
        已申报且已确认 = 3
    }
}
