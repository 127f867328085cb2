namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 税费种认定信息界面接口
    /// </summary>
    public interface IOD_SFZR_BXView
    {
    }
}
