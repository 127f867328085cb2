namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 运输发票扫描录入界面接口
    /// </summary>
    public interface IOV_YS_InputByScanView
    {
    }
}
