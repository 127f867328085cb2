namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 缴款信息查询界面接口
    /// </summary>
    public interface ISX_JKXXCXView
    {
    }
}
