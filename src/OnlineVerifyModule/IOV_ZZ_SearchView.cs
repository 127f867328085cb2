namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 增值税专用发票查询界面接口
    /// </summary>
    public interface IOV_ZZ_SearchView
    {
    }
}
