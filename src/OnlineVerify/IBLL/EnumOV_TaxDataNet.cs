/*
 * Values count from 0 in declaration order; inserting a member renumbers those after it.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_TaxDataNet的WCF服务操作名
    /// </summary>
    public enum EnumOV_TaxDataNet
    {
        Add,
        Update,
        Exists,
        GetModelList,
        GetOwnerCount,
        GetRecordCount,
        GetUserCount
    }
}
