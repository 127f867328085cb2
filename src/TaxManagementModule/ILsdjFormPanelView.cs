namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 逾期增值税扣税凭证抵扣申请界面接口
    /// </summary>
    public interface ILsdjFormPanelView
    {
    }
}
