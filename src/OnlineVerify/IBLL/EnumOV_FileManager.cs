/*
 * Members match IOV_FileManager's seven methods by name and in the same order.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_FileManager的WCF服务操作名
    /// </summary>
    public enum EnumOV_FileManager
    {
        Add,
        Update,
        Delete,
        GetModel,
        GetModelList,
        AddTran,
        DeleteTran
    }
}
