namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 查询社保进度界面接口
    /// </summary>
    public interface ITS_SBJDCXView
    {
    }
}
