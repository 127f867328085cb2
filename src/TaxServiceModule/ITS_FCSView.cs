namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 房产税界面接口
    /// </summary>
    public interface ITS_FCSView
    {
    }
}
