namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 跨区域涉税事项报验注销界面接口
    /// </summary>
    public interface ISX_KQYHXView
    {
    }
}
