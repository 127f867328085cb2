namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 运输发票查询界面接口
    /// </summary>
    public interface IOV_YS_SearchView
    {
    }
}
