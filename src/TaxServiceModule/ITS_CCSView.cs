namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 车船税界面接口
    /// </summary>
    public interface ITS_CCSView
    {
    }
}
