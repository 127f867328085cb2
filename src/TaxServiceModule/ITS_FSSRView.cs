namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 非税收入通用申报界面接口
    /// </summary>
    public interface ITS_FSSRView
    {
    }
}
