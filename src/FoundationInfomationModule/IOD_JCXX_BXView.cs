namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 登记信息界面接口
    /// </summary>
    public interface IOD_JCXX_BXView
    {
    }
}
