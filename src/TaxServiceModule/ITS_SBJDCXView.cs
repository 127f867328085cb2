namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 局端社保计划查询界面接口
    /// </summary>
    public interface ITS_SBJDCXView
    {
    }
}
