/*
 * One member per IOV_Question method, with Add written ADD.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_Question的WCF服务操作名
    /// </summary>
    public enum EnumOV_Question
    {
        ADD,
        DeleteEx,
        DeleteTran,
        QueryQuestion
    }
}
