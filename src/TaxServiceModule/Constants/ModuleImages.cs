namespace Pelbevio.eTax.TaxServiceModule.Constants
{
    /// <summary>
    /// 本模块工具栏按钮使用的图片
    /// </summary>
    public class ModuleImages : Pelbevio.eTax.Infrastructure.Interface.Constants.ModuleImages
    {

    }
}
