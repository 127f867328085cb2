namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 本月社保计划查询界面接口
    /// </summary>
    public interface ITS_SBJHCXView
    {
    }
}
