namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 预缴信息界面接口
    /// </summary>
    public interface IOD_YJ_BXView
    {
    }
}
