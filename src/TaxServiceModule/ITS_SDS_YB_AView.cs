namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-月报(A类)界面接口
    /// </summary>
    public interface ITS_SDS_YB_AView
    {
    }
}
