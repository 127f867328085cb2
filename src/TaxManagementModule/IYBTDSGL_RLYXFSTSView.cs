namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 石脑油、燃料油消费税应退税额计算表界面接口
    /// </summary>
    public interface IYBTDSGL_RLYXFSTSView
    {
    }
}
