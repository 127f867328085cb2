namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 运输发票认证界面接口
    /// </summary>
    public interface IOV_YS_VerifyView
    {
    }
}
