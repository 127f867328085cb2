namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 汇总局端数据界面接口
    /// </summary>
    public interface IOV_ZZ_NetSearchView
    {
    }
}
