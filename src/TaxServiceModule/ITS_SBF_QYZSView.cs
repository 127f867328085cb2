namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 企业职工社保费界面接口
    /// </summary>
    public interface ITS_SBF_QYZSView
    {
    }
}
