namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 土地税源信息维护界面接口
    /// </summary>
    public interface ITS_TDSYView
    {
    }
}
