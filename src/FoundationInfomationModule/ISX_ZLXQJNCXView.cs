namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 责令限期缴纳查询界面接口
    /// </summary>
    public interface ISX_ZLXQJNCXView
    {
    }
}
