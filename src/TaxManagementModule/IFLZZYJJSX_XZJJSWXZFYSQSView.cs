namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 行政救济税务行政复议申请书界面接口
    /// </summary>
    public interface IFLZZYJJSX_XZJJSWXZFYSQSView
    {
    }
}
