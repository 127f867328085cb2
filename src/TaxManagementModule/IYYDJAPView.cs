namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 预约定价安排界面接口
    /// </summary>
    public interface IYYDJAPView
    {
    }
}
