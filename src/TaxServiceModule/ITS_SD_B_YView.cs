namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-月报(B类)界面接口
    /// </summary>
    public interface ITS_SD_B_YView
    {
    }
}
