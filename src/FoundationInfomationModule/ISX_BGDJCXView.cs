namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 变更登记信息查询界面接口
    /// </summary>
    public interface ISX_BGDJCXView
    {
    }
}
