/*
 * One member per IOV_GoodsDataZZ method, with Add spelled ADD here.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_GoodsDataZZ的WCF服务操作名
    /// </summary>
    public enum EnumOV_GoodsDataZZ
    {
        ADD,
        DeleteGoods,
        DeleteTran,
        GetAddList,
        GetGoodsCount,
        GetModelList
    }
}
