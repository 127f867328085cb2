namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 环境保护税纳税申报表(B类)界面接口
    /// </summary>
    public interface ITS_HBS_BView
    {
    }
}
