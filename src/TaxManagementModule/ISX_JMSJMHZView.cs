namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税收减免核准界面接口
    /// </summary>
    public interface ISX_JMSJMHZView
    {
    }
}
