namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 增值税专用发票接收认证结果界面接口
    /// </summary>
    public interface IOV_ZZ_ReceiveView
    {
    }
}
