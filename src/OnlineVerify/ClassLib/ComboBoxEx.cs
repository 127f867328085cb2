using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 下拉框控件
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
    }
}
