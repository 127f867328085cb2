namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 所得税核定信息查询界面接口
    /// </summary>
    public interface ISX_SDSHDCXView
    {
    }
}
