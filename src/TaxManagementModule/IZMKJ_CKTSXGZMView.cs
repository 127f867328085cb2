namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 出口退（免）税相关证明开具界面接口
    /// </summary>
    public interface IZMKJ_CKTSXGZMView
    {
    }
}
