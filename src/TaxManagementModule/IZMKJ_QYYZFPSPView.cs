namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税务许可-企业印制发票审批界面接口
    /// </summary>
    public interface IZMKJ_QYYZFPSPView
    {
    }
}
