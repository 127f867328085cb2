namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税担保申请界面接口
    /// </summary>
    public interface IQT_NSDBSQView
    {
    }
}
