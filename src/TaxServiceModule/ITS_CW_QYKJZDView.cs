namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计制度界面接口
    /// </summary>
    public interface ITS_CW_QYKJZDView
    {
    }
}
