namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 行政救济赔偿申请书界面接口
    /// </summary>
    public interface IFLZZYJJSX_XZJJPCSQSView
    {
    }
}
