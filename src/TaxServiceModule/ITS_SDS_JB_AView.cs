namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-季报(A类)界面接口
    /// </summary>
    public interface ITS_SDS_JB_AView
    {
    }
}
