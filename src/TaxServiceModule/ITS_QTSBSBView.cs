namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 其他社保费申报划款界面接口
    /// </summary>
    public interface ITS_QTSBSBView
    {
    }
}
