namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 税种核定查询界面接口
    /// </summary>
    public interface ISX_SZHDCXView
    {
    }
}
