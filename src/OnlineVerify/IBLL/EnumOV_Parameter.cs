/*
 * Covers IOV_Parameter's three methods; Update is named UPD here.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_Parameter的WCF服务操作名
    /// </summary>
    public enum EnumOV_Parameter
    {
        GetIndexCode,
        GetModel,
        UPD
    }
}
