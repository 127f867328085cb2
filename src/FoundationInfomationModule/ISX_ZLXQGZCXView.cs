namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 责令限期改正查询界面接口
    /// </summary>
    public interface ISX_ZLXQGZCXView
    {
    }
}
