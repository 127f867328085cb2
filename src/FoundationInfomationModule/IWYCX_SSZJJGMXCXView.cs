namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 涉税中介机构明细查询界面接口
    /// </summary>
    public interface IWYCX_SSZJJGMXCXView
    {
    }
}
