namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 通用申报界面接口
    /// </summary>
    public interface ITS_TYSBView
    {
    }
}
