namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 文书、证件补开界面接口
    /// </summary>
    public interface IZMKJ_WSZMBK_BGSView
    {
    }
}
