namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 申报信息查询界面接口
    /// </summary>
    public interface ISX_SBXXCXView
    {
    }
}
