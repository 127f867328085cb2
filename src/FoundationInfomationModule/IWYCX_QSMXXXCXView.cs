namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 欠税信息查询界面接口
    /// </summary>
    public interface IWYCX_QSMXXXCXView
    {
    }
}
