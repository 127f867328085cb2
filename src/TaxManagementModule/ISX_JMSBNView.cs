namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 减免税备案界面接口
    /// </summary>
    public interface ISX_JMSBNView
    {
    }
}
