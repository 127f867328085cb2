namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 查询社保计划界面接口
    /// </summary>
    public interface ITS_SBJHCXView
    {
    }
}
