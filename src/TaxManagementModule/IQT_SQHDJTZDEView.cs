namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 定期定额户申请核定及调整定额界面接口
    /// </summary>
    public interface IQT_SQHDJTZDEView
    {
    }
}
