namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-年报(A类)界面接口
    /// </summary>
    public interface ITS_SD_A_NView
    {
    }
}
