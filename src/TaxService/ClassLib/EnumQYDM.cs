/*
 * Both members equal 22, so QTQY and Zhejiang compare equal.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 地区代码（Sys_Comp.QYDM）。各报表对22号地区提示切换财务报表类别的办法，这里的两个名字都是它
    /// </summary>
    public enum EnumQYDM
    {
        Zhejiang = 22,
        QTQY = Zhejiang
    }
}
