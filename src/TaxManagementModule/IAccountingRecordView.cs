namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 财务会计制度备案界面接口
    /// </summary>
    public interface IAccountingRecordView
    {
    }
}
