namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 中国税收居民身份证明界面接口
    /// </summary>
    public interface IZMKJ_SSJMSFZMView
    {
    }
}
