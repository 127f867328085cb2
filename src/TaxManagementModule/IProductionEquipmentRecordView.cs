namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 研发机构采购国产设备退税备案管理界面接口
    /// </summary>
    public interface IProductionEquipmentRecordView
    {
    }
}
